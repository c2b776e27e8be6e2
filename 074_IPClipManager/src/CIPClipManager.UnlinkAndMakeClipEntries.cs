/*
 * Unlinks assets from their multi-source groups and fill/key links, and creates clips from a
 * source asset item, mostly by forwarding to fuller makeClip overloads. UnLinkAssets loads each
 * requested asset and queries its group members through one shared CIpRemoteDb object. It either
 * clears or renumbers each member, broadcasts each successful change through m_Connection, and
 * clears fill/key fields through updateAssetItem before writing one history record for the whole
 * list. MakeClipWithMinimalInformation completes missing timecodes from user settings, then
 * creates the clip either through makeClipWithForm or through makeClip. The makeClip overloads
 * only supply default arguments, and those without a tape parameter pass the shared m_LastTapeID
 * field.
 */
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using General = TorvoLinReturnCode.General;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using TorvoLinReturnCode;
using RenlaNix;
using ErrorManager;
using IpdConnection;
using IpdDataObject;
using IpdUtilities;
using CLog = Log.CLog;
using MetadataII;
using MonitoringManager;
using PlayerControler;
using CIpRemoteDb;
using ScreenManager;
using Settings;
using JalreDor;
using LorviDor;
using XFileManager;
using Clip = IpdDataObject.Clip;
using BinManager;
using static IPClipManager.SendToList;
using CIpRemoteCom;
using UserManager;

namespace IPClipManager
{
    public partial class CIPClipManager : IMonitorable
    {
        /// <summary>
        /// Removes each asset from its multi-source group and clears its fill/key link,
        /// broadcasting every changed asset to clients. Returns OK only if at least one of the
        /// assets belonged to a group.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UnLinkAssets(List<int> _AssetIDs)
        {
            int err = -1;
            CIpRemoteDb.CIpRemoteDb Com = null;
            // res is changed in only one place, so an empty list, or a list where no asset belongs
            // to a group, returns NOT_OK even if fill/key links were cleared. Because the catch
            // block does not reset res, an exception thrown after a grouped asset was handled
            // still returns OK.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode res = TorvoLinReturnCode.General.Default.NOT_OK;
            // The reader is declared outside the try so that the finally block can close it
            // whatever path the method takes.
            SqlDataReader aLineOfUpdateResult = null;

            try
            {
                // One remote-db object serves every select and update in the loop; the finally
                // block destroys it, so it must not be used after this method returns.
                Com = new CIpRemoteDb.CIpRemoteDb("UnLinkAsset", m_LogType);
                // IDs are handled in list order. A duplicate ID is loaded again from the database,
                // so if its first pass already cleared MSListID, the group section is skipped the
                // second time.
                foreach (int Id in _AssetIDs)
                {
                    // Only the ID is set before loading; LoadFromDB fills the remaining fields.
                    // When the load fails, the ID is skipped without logging and without affecting
                    // res.
                    Asset iAsset = new Asset();
                    iAsset.ID.Value = Id;
                    if (iAsset.LoadFromDB(false))
                    {
                        // A null MSListID means the asset belongs to no group, so the whole group
                        // section, including the change to res, is skipped.
                        if (!iAsset.MSListID.IsNull)
                        {
                            // aAsset is only the instance on which the generic SelectFromDB is
                            // called; the matching rows come back through aAssetList.
                            Asset aAsset = new Asset();
                            List<Asset> aAssetList = new List<Asset>();
                            // Only assets that still have an asset item with status 1 are counted
                            // as group members, so the size test below ignores items in other
                            // states.
                            string sql = "SELECT distinct Asset.* FROM  Asset,AssetItem WHERE Asset.ID = AssetItem.AssetID AND Asset.MSListID = @1 and AssetItem.Status = @2";
                            // @1 binds the group ID of the requested asset and @2 the byte status
                            // 1. When the select does not return OK, no member is touched.
                            if (aAsset.SelectFromDB<Asset>(sql, new object[] { iAsset.MSListID.Value, (byte)1 }, false, out aAssetList) ==
                                (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                            {
                                // The list includes the requested asset itself, so each member
                                // falls into exactly one branch: it is detached, or it is
                                // renumbered.
                                foreach (Asset AtC in aAssetList)
                                {
                                    // When the group has two or fewer active members, removing one
                                    // leaves no group, so every member is detached, not just the
                                    // requested one.
                                    if (AtC.ID.Value == iAsset.ID.Value || aAssetList.Count <= 2)
                                    {
                                        // Position and GangGuid are cleared together with the
                                        // group ID so that a detached asset keeps no trace of its
                                        // place in the group. Example: a group of two active
                                        // members sees both rows cleared, whichever of the two was
                                        // requested.
                                        sql = "UPDATE Asset SET Asset.MSListID = NULL, Asset.MSListPos = NULL, Asset.GangGuid = NULL WHERE Asset.ID = @1";
                                        // The update is keyed only by the member's ID, so each
                                        // iteration changes at most that member's row.
                                        if (Com.Update(out err, sql, AtC.ID.Value) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                                        {
                                            // Clients are told about a member only when its update
                                            // reports OK, so a failed update leaves clients
                                            // showing the old grouping for that asset.
                                            m_Connection.pAVSP.IpClientAssetItemNotify.BroadcastAssetUpdated(AtC.ID.Value);
                                        }
                                    }
                                    else // Shifts the asset that were after the one that has been removed 
                                    {
                                        // The MSListPos > @2 condition makes the shift apply only
                                        // to members positioned after the removed asset; members
                                        // before it keep their position. Example: removing
                                        // position 2 from positions 1..4 turns 3 and 4 into 2 and
                                        // 3.
                                        if (Com.Update(out err, "Update Asset set MSListPos = MSListPos - 1 where ID = @1 and MSListPos > @2", AtC.ID.Value, iAsset.MSListPos.Value) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                                        {
                                            // This broadcast also depends only on the return code
                                            // of Update, so members positioned before the removed
                                            // one may be broadcast too, even though the position
                                            // condition leaves their row unchanged.
                                            m_Connection.pAVSP.IpClientAssetItemNotify.BroadcastAssetUpdated(AtC.ID.Value);
                                        }
                                    }
                                }

                            }
                            // The result becomes OK once a grouped asset is processed, even if the
                            // select or some updates failed; a failed update only skips the
                            // broadcast for that asset.
                            res = TorvoLinReturnCode.General.Default.OK;
                        }
                     
                        // The fill/key section runs after, and independently of, the group
                        // section, so an asset that is both grouped and fill/key linked has both
                        // links removed in the same pass.
                        if (!iAsset.FillKeyID.IsNull)
                        {
                            // Both @1 (the fill/key ID) and @2 (the link type, cast to byte) must
                            // match, so assets with the same ID but a different link type are not
                            // returned.
                            string sql = "Select ID from Asset where FillAndKeyID = @1 and FillAndKeyType = @2";
                            // The reader is passed by ref and set by Select; it must be closed
                            // before the next asset reuses the variable.
                            if (Com.Select(ref aLineOfUpdateResult, sql, iAsset.FillKeyID.Value, (byte)iAsset.FillAndKeyType.Value) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                            {
                                // Column 0 is the asset ID from the select list; each row is
                                // tested against the type and ID rule below.
                                while (aLineOfUpdateResult.Read())
                                {
                                    // For a metadata fill/key link every asset sharing the
                                    // FillKeyID is cleared; for an asset link only the requested
                                    // asset's own row is cleared.
                                    if (iAsset.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.FillAndKeyForMetadata
                                        || aLineOfUpdateResult.GetInt32(0) == iAsset.ID.Value)
                                    {
                                        // A fresh Clip is built for each matching asset, so no
                                        // value from a previous row carries over into the next
                                        // update.
                                        Clip aClip = new Clip();
                                        aClip.AssetID.Value = aLineOfUpdateResult.GetInt32(0);
                                        // The clip-type asset item of the matching asset supplies
                                        // the name, Louth ID and item ID, so the update addresses
                                        // that clip item.
                                        AssetItem aAssetItem = GetAssetItemFromAsset(aLineOfUpdateResult.GetInt32(0), CIPRemoteConstants.AssetItemType.Clip);
                                        aClip.IPClipName.Value = aAssetItem.Name.Value;
                                        aClip.ClipLouthID.Value = aAssetItem.ClipLouthID.Value;
                                        // IPClipID carries the asset item's ID, which identifies
                                        // the row that updateAssetItem changes.
                                        aClip.IPClipID.Value = aAssetItem.ID.Value;

                                        // Setting WasChanged alongside SetToNull marks the fields
                                        // as modified so the update writes the nulls; a null value
                                        // alone may not be treated as a change.
                                        aClip.FillAndKeyLouthID.SetToNull();
                                        aClip.FillAndKeyLouthID.WasChanged = true;
                                        aClip.FillAndKeyGuid.SetToNull();
                                        aClip.FillAndKeyGuid.WasChanged = true;
                                        // updateAssetItem is called once for each qualifying row
                                        // while the reader is still open on the shared connection
                                        // object.
                                        updateAssetItem(aClip);
                                    }
                                }
                            }
                            // The reader is closed here, inside the loop, because the same
                            // variable is reused for the next asset; leaving it open would hold
                            // the connection for the next Select.
                            if (aLineOfUpdateResult != null)
                            {
                                aLineOfUpdateResult.Close();
                                aLineOfUpdateResult = null;
                            }
                        }
                    }
                }

                // History is recorded for the whole input list, including IDs that failed to load
                // or had no link to remove.
                List<MediaItemHistory> aMIHInfoList = MediaItemHistory.GetOperationForAsset(_AssetIDs,
                                                            RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.UnLink,
                                                            UserManager.CUserManager.UserManager.UserLogin);
                // A null or empty history list means nothing is written; the unlink changes
                // already made are kept either way.
                if (aMIHInfoList != null && aMIHInfoList.Count > 0)
                {
                    // The whole list is written in one AddOperation call; the false argument is
                    // passed as it stands.
                    MediaItemHistory.AddOperation(aMIHInfoList, false);
                }

            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, and changes already made are not rolled
                // back. The caller sees res as it stood when the failure happened.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try so that a failure while closing or destroying is logged
                // rather than thrown out of the finally block.
                try
                {
                    // Repeated here so the reader is closed even when an exception skips the close
                    // inside the loop.
                    if (aLineOfUpdateResult != null)
                    {
                        aLineOfUpdateResult.Close();
                        aLineOfUpdateResult = null;
                    }

                    // Com is null here only if its constructor threw, and in that case there is
                    // nothing to destroy.
                    if (Com != null)
                    {
                        // Destroy releases the remote-db object created at the start of the call;
                        // setting the variable to null afterward stops a second release.
                        Com.Destroy();
                        Com = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            // The result reflects only the group section; fill/key clearing and history writing
            // never change it.
            return res;
        }

        //---------------------------------------------------------------------

        #region makeClip
        public void MakeClipWithMinimalInformation(AssetItem _SourceAssetItem, TimeCode _PrimaryTcIn, TimeCode _PrimaryTcOut, IMetadataController _MetadataCtrl
                            , int _BinID)
        {
            try
            {
                // The clip object collects timecodes, limits, serial number and controller step by
                // step, and is then handed to one of the two creation paths at the end.
                Clip IClip = new Clip();

                // The timecode parameters are copied to locals so that a missing bound can be
                // filled in without altering the caller's values.
                TimeCode iTcIn = _PrimaryTcIn;
                TimeCode iTcOut = _PrimaryTcOut;
                int iTcLimitOffsetIN = 0;
                TimeCode iTcDefaulLimit = new TimeCode();
                // The default clip duration is a user setting read by ref, then converted with
                // ToIRQ into an integer that the TimeCode arithmetic below accepts.
                UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.IPCLIP_TC_LIMIT_DUR, ref iTcDefaulLimit);
                iTcLimitOffsetIN = (int)iTcDefaulLimit.ToIRQ();

                // With one bound missing, the other is derived from the user's default clip
                // duration. Example: TC in 10:00:00:00 and a 10 second default gives TC out
                // 10:00:10:00. With neither bound set, an error is shown and no clip is made.
                if (!iTcIn.IsNull)
                {
                    if (iTcOut.IsNull)
                    {
                        iTcOut = iTcIn + iTcLimitOffsetIN;
                    }
                }
                else if (!iTcOut.IsNull)
                {
                    iTcIn = iTcOut - iTcLimitOffsetIN;
                }
                else
                {
                    // The error is shown with no owning form and with a message key; the method
                    // returns without creating a clip and without logging.
                    ErrorManager.CErrorManager.ErrorManager.AddError((Form)null, "CONTROLPANEL_ERROR_CANTCREATECLIPNOINOUT");
                    return;
                }

                // The clip takes its primary timecode type from the source item, so the derived in
                // and out points are read on the same time base.
                IClip.PrimaryType.Value = _SourceAssetItem.PrimaryTypeTCSource.Value;
                IClip.TCIn.Value = iTcIn;
                IClip.TCOut.Value = iTcOut;
                // The duration is the difference between the derived bounds, so it equals the
                // default duration whenever one bound was derived.
                IClip.TCDuration.Value = (int)(iTcOut - iTcIn);

                int lOffsetSourceIN = 0;
                TimeCode iOffsetSourceTc = new TimeCode();
                // A second user setting, the offset, gives the margin placed around the clip; it
                // is converted the same way as the default duration.
                UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.IPCLIP_TC_OFFSET_DUR, ref iOffsetSourceTc);
                lOffsetSourceIN = (int)iOffsetSourceTc.ToIRQ();
                // The limits extend the clip on both sides by the user's offset setting. Example:
                // a 2 second offset on 10:00:00:00 to 10:00:10:00 gives limits 09:59:58:00 to
                // 10:00:12:00.
                IClip.LimitIn.Value = iTcIn - lOffsetSourceIN;

                // LimitOut mirrors LimitIn, so the limits always span the clip duration plus twice
                // the offset.
                IClip.LimitOut.Value = iTcOut + lOffsetSourceIN;

                // The serial number is copied from the source item here and copied again in both
                // branches below, so each path starts from the same value.
                IClip.LsmSerialNum.Value = _SourceAssetItem.LsmSerialNum.Value;

                bool iCreateClipOnAll = false;
                // The setting is read by ref into a local that starts as false; only this local is
                // changed by the Ctrl test that follows.
                UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.IPCLIP_CLIP_ON_ALL, ref iCreateClipOnAll);
                // Holding Ctrl while triggering inverts the create-on-all setting for this one
                // call only; the stored setting is not changed.
                if ((Control.ModifierKeys & ((Keys.Control))) == Keys.Control)
                {  // inverse the settings
                    iCreateClipOnAll = !iCreateClipOnAll;
                }

                // A true value sends the clip through makeClipWithForm with camera information; a
                // false value generates a name and calls makeClip for ganged sources.
                if (iCreateClipOnAll)
                {
                    // makeClipWithForm takes the serial number wrapped in an LsmSerialNum object,
                    // not the raw value stored on the clip.
                    LsmSerialNum iLSMSerialNum = new LsmSerialNum();
                    iLSMSerialNum.SerialNum.Value = _SourceAssetItem.LsmSerialNum.Value;

                    //Set LsmSerialNum
                    IClip.MetadataController = _MetadataCtrl;
                    IClip.LsmSerialNum.Value = _SourceAssetItem.LsmSerialNum.Value;
                    // On this path the source camera is copied onto the clip, and sGetCameraID
                    // turns the same camera value into the ID passed to makeClipWithForm.
                    IClip.Camera.Value = _SourceAssetItem.Camera.Value;

                    // The single bin ID is wrapped in a one-element array. The return value of
                    // makeClipWithForm is not examined, so failures are visible only through
                    // whatever that method reports.
                    makeClipWithForm(_SourceAssetItem.ID.Value, iLSMSerialNum,
                                                PlayerControler.CPlayerControler.sGetCameraID(_SourceAssetItem.Camera.Value),
                                                0, _SourceAssetItem.VideoFormat.Value, IClip, _MetadataCtrl,
                                                new int[] { _BinID });
                }
                else
                {
                    //only on ganged asset
                    IClip.MetadataController = _MetadataCtrl;
                    IClip.LsmSerialNum.Value = _SourceAssetItem.LsmSerialNum.Value;
                    // The source controller item is located by serial number, camera number and
                    // controller type, then loaded so that autonaming can read its fields.
                    SourceCtrlSourceItem iSourceSourceItem = new SourceCtrlSourceItem();
                    iSourceSourceItem.LsmSerialNum.Value = IClip.LsmSerialNum.Value;
                    // The camera number is parsed by GetCamNum from the string form of the source
                    // camera, not from its raw value.
                    iSourceSourceItem.Num.Value = CConvert.Converter.GetCamNum(_SourceAssetItem.Camera.ToString());
                    iSourceSourceItem.Type.Value = RenlaNix.CIPRemoteConstants.SourceItemType.ipSourceItemController;
                    iSourceSourceItem.LoadFromDB(false);
                    // On this path the clip name is generated from the source controller item; the
                    // other path leaves naming to makeClipWithForm.
                    IClip.IPClipName.Value = CAutoname.Instance().Autoname(IClip, iSourceSourceItem, CAutoname.Autoname_Type.Source);
                    // The request numbers returned by makeClip are not used by this method.
                    uint[] niIgnore = new uint[10];
                    // The user setting Clip_CreateOnAllGanged fills the parameter for synchronised
                    // creation, auto-generation is forced on, the forced LSM ID is 0, and the one
                    // bin is wrapped in an array. The result code of makeClip is not examined.
                    makeClip(_SourceAssetItem.ID.Value, _SourceAssetItem.VideoFormat.Value, IClip,
                                    UserManager.CUserManager.UserSetting.Clip_CreateOnAllGanged, true, 0, out niIgnore, new int[] { _BinID });
                }

            }
            catch (Exception e)
            {
                // Any exception is logged and swallowed; the method returns nothing, so a caller
                // cannot tell whether a clip was made.
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// The public makeClip overloads only fill defaults and forward: error display on, no
        /// published groups unless given, user verification on unless given, no destinations unless
        /// given, and the last tape ID unless one is passed.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm,
                                                                        out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs)
        {
            // Forwards with error display on, an empty array of published groups, user
            // verification on, the given bins, no targets, playlists or nearline destinations, -1,
            // and the last tape ID.
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, new int[0], out _aNumRequestMakeClipAsked, true,
                                _BinIDs, null, null, null, -1, m_LastTapeID);
        }

        /// <summary>
        /// Same as the overload above except that the caller's published groups are forwarded
        /// instead of an empty array.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm,
                                                                        int[] _GroupsPublished,
                                                                        out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs)
        {
            // The groups array is forwarded unchanged, so a null from the caller reaches the
            // fuller overload as null.
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, _GroupsPublished,
                                out _aNumRequestMakeClipAsked, true, _BinIDs, null, null, null, -1, m_LastTapeID);
        }

        /// <summary>
        /// Passing a user ID routes the call to the overload that takes a user, which also receives
        /// the fixed values true and 0 before the tape ID.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm, int _UserID,
                                                                        out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs)
        {
            // No groups are published; verification is on, and only the bins are given as
            // destinations.
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, _UserID, new int[0], out _aNumRequestMakeClipAsked, true,
                                _BinIDs, null, null, null, -1, true, 0, m_LastTapeID);
        }

        /// <summary>
        /// Same defaults as the basic bin overload, but the caller decides whether the user is
        /// verified.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm,
                                                                        out uint[] _aNumRequestMakeClipAsked,
                                                                        bool _VerifyUser, int[] _BinIDs)
        {
            // Groups are an empty array, and targets, playlists and nearline destinations are
            // null.
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, new int[0], out _aNumRequestMakeClipAsked,
                                _VerifyUser, _BinIDs, null, null, null, -1, m_LastTapeID);
        }


        /// <summary>
        /// Combines caller-supplied published groups with the caller's verification flag; there are
        /// no other destinations besides the bins.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm,
                                                                        int[] _GroupsPublished,
                                                                        out uint[] _aNumRequestMakeClipAsked,
                                                                        bool _VerifyUser, int[] _BinIDs)
        {
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, _GroupsPublished,
                                out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, null, null, null, -1, m_LastTapeID);
        }

        /// <summary>
        /// User-ID form of the verification overload; like the other user-ID overloads, it inserts
        /// true and 0 before the last tape ID.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm, int _UserID,
                                                                        out uint[] _aNumRequestMakeClipAsked,
                                                                        bool _VerifyUser, int[] _BinIDs)
        {
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, _UserID, new int[0], out _aNumRequestMakeClipAsked,
                                _VerifyUser, _BinIDs, null, null, null, -1, true, 0, m_LastTapeID);
        }

        /// <summary>
        /// Adds target, playlist and nearline destinations to the bins, while groups stay empty and
        /// verification stays on.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm,
                                                                        out uint[] _aNumRequestMakeClipAsked,
                                                                        int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs)
        {
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, new int[0], out _aNumRequestMakeClipAsked, true,
                                _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, -1, m_LastTapeID);
        }

        /// <summary>
        /// The only overload here with groups and destinations in which the caller supplies the
        /// tape ID, which replaces m_LastTapeID.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm, int[] _GroupsPublished,
                                                                        out uint[] _aNumRequestMakeClipAsked,
                                                                        int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string _tapeID)
        {
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, _GroupsPublished, out _aNumRequestMakeClipAsked, true,
                                _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, -1, _tapeID);
        }

        /// <summary>
        /// Supplies the current user's ID itself, so callers of this overload cannot create clips
        /// under another user.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm, int[] _GroupsPublished,
                                                                        out uint[] _aNumRequestMakeClipAsked,
                                                                        int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string _tapeID,
                                                                        XtDestination[] _RestoreXt, XtDestination[] _GigabitCopy)
        {
            // The 255 values passed for the primary timecode, the byte argument and the create-on
            // filter are forwarded unchanged to the full overload.
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, UserManager.CUserManager.UserManager.UserID, _GroupsPublished,
                                out _aNumRequestMakeClipAsked, true,
                                _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, -1, true, 0, _tapeID, 0,
                                (CIPRemoteConstants.TC_PRIMARY)255, (byte)255,
                                _RestoreXt, _GigabitCopy, (CIPRemoteConstants.AssetItemTypeModeFilter)255);
        }


        /// <summary>
        /// Like the overload above, but the caller chooses the create-on filter instead of
        /// receiving the cast 255 value.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm, int[] _GroupsPublished,
                                                                        out uint[] _aNumRequestMakeClipAsked,
                                                                        int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs,
                                                                        int[] _NearlineIDs, string _tapeID,
                                                                        XtDestination[] _RestoreXt, XtDestination[] _GigabitCopy,
                                                                        CIPRemoteConstants.AssetItemTypeModeFilter _CreateOnFilter)
        {
            // The user is again the currently logged-in user, and the other defaults match the
            // overload above apart from the filter.
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, UserManager.CUserManager.UserManager.UserID, _GroupsPublished,
                                out _aNumRequestMakeClipAsked, true,
                                _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, -1, true, 0, _tapeID, 0,
                                (CIPRemoteConstants.TC_PRIMARY)255, (byte)255,
                                _RestoreXt, _GigabitCopy, _CreateOnFilter);
        }

        /// <summary>
        /// User-ID overload with the full set of destination lists; groups are empty and the last
        /// tape ID is used.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm, int _UserID,
                                                                        out uint[] _aNumRequestMakeClipAsked,
                                                                        int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _nearlineIDs)
        {
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, _UserID, new int[0], out _aNumRequestMakeClipAsked, true,
                                _BinIDs, _TargetIDs, _PlayListIDs, _nearlineIDs, -1, true, 0, m_LastTapeID);
        }

        /// <summary>
        /// Caller-controlled verification with all four destination lists and no published groups.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm,
                                                                        out uint[] _aNumRequestMakeClipAsked,
                                                                        bool _VerifyUser, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _nearlineIDs)
        {
            // The display flag is fixed to true, so errors are always shown on this path.
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, new int[0], out _aNumRequestMakeClipAsked, _VerifyUser,
                                _BinIDs, _TargetIDs, _PlayListIDs, _nearlineIDs, -1, m_LastTapeID);
        }

        /// <summary>
        /// The most complete overload without a user ID that still uses m_LastTapeID: groups,
        /// verification and all destination lists come from the caller.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm,
                                                                        int[] _GroupsPublished,
                                                                        out uint[] _aNumRequestMakeClipAsked,
                                                                        bool _VerifyUser, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _nearlineIDs)
        {
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, _GroupsPublished,
                                out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, _TargetIDs, _PlayListIDs, _nearlineIDs, -1, m_LastTapeID);
        }

        /// <summary>
        /// Caller user ID, verification flag and all destination lists; groups stay empty.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm, int _UserID,
                                                                        out uint[] _aNumRequestMakeClipAsked,
                                                                        bool _VerifyUser, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _nearlineIDs)
        {
            // As with the other user-ID forms, the fixed values true and 0 come before the last
            // tape ID.
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, _UserID, new int[0], out _aNumRequestMakeClipAsked,
                                _VerifyUser, _BinIDs, _TargetIDs, _PlayListIDs, _nearlineIDs, -1,
                                true, 0, m_LastTapeID);
        }

        /// <summary>
        /// Minimal form: no bins and no destinations of any kind, so every destination list reaches
        /// the fuller overload as null.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm,
                                                                        out uint[] _aNumRequestMakeClipAsked)
        {
            // Bins are null here rather than an empty array, unlike overloads that receive a
            // params list.
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, new int[0], out _aNumRequestMakeClipAsked, true,
                                null, null, null, null, -1, m_LastTapeID);
        }

        /// <summary>
        /// Resolves the asset to one of its asset items first; the clip is then made from that item
        /// exactly as with makeClip.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClipFromAssetID(int _SourceAssetID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm,
                                                                        out uint[] _aNumRequestMakeClipAsked)
        {
            // The asset ID is first turned into one asset item ID, and that item becomes the
            // source; which item is chosen depends on GetOneAssetItemIDFromAssetID.
            return makeClip(GetOneAssetItemIDFromAssetID(_SourceAssetID), _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, new int[0], out _aNumRequestMakeClipAsked, true,
                                null, null, null, null, -1, m_LastTapeID);
        }

        /// <summary>
        /// Same asset-to-item resolution, with target destinations as the only list; bins,
        /// playlists and nearline stay null.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClipFromAssetID(int _SourceAssetID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm,
                                                                        out uint[] _aNumRequestMakeClipAsked, int[] _TargetIDs)
        {
            return makeClip(GetOneAssetItemIDFromAssetID(_SourceAssetID), _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, new int[0], out _aNumRequestMakeClipAsked, true,
                                null, _TargetIDs, null, null, -1, m_LastTapeID);
        }

        /// <summary>
        /// Published groups come from the caller; all destination lists are null and verification
        /// is on.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm, int[] _GroupsPublished,
                                                                        out uint[] _aNumRequestMakeClipAsked)
        {
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, _GroupsPublished,
                                out _aNumRequestMakeClipAsked, true, null, null, null, null, -1, m_LastTapeID);
        }

        /// <summary>
        /// User-ID form with no destinations and no published groups.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm, int _UserID,
                                                                        out uint[] _aNumRequestMakeClipAsked)
        {
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, _UserID, new int[0], out _aNumRequestMakeClipAsked, true,
                                null, null, null, null, -1, true, 0, m_LastTapeID);
        }

        /// <summary>
        /// Only the verification flag differs from the minimal form; all lists are null.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm,
                                                                        out uint[] _aNumRequestMakeClipAsked,
                                                                        bool _VerifyUser)
        {
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, new int[0], out _aNumRequestMakeClipAsked,
                                _VerifyUser, null, null, null, null, -1, m_LastTapeID);
        }

        /// <summary>
        /// Published groups and the verification flag come from the caller, with no destination
        /// lists.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm,
                                                                        int[] _GroupsPublished,
                                                                        out uint[] _aNumRequestMakeClipAsked,
                                                                        bool _VerifyUser)
        {
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, _GroupsPublished,
                                out _aNumRequestMakeClipAsked, _VerifyUser, null, null, null, null, -1, m_LastTapeID);
        }

        /// <summary>
        /// User ID and verification from the caller; every destination list is null.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm, int _UserID,
                                                                        out uint[] _aNumRequestMakeClipAsked,
                                                                        bool _VerifyUser)
        {
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, true, _UserID, new int[0], out _aNumRequestMakeClipAsked,
                                _VerifyUser, null, null, null, null, -1, true, 0, m_LastTapeID);
        }

        /// <summary>
        /// The private overloads below add the error-display flag and take the user from the
        /// currently logged-in user.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm,
                                                                        bool _DisplayError, int[] _GroupsPublished,
                                                                        out uint[] _aNumRequestMakeClipAsked,
                                                                        int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs)
        {
            // Forwards with the current user's ID, verification fixed on, the caller's display
            // flag and destinations, and the fixed values -1, true and 0 before the last tape ID.
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, _DisplayError, UserManager.CUserManager.UserManager.UserID, _GroupsPublished,
                                out _aNumRequestMakeClipAsked, true, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, -1, true, 0, m_LastTapeID);
        }

        /// <summary>
        /// Differs from the private overload above only in that the caller supplies the
        /// verification flag.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID,
                                                                        byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError,
                                                                        int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked,
                                                                         bool _VerifyUser, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs)
        {
            // The display flag passes through as given, so callers of this private form can
            // suppress error display.
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, _DisplayError, UserManager.CUserManager.UserManager.UserID, _GroupsPublished,
                                out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, -1, true, 0, m_LastTapeID);
        }

        /// <summary>
        /// Because the bins are a params array, callers can list bin IDs directly or pass none,
        /// which gives an empty array rather than null.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip,
                                                                        bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError,
                                                                        int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked,
                                                                        params int[] _BinIDs)
        {
            // Bins are forwarded as collected by params, and targets, playlists and nearline
            // destinations are null.
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip,
                                _AutoGenerate, _ForceIDLsm, _DisplayError, UserManager.CUserManager.UserManager.UserID, _GroupsPublished,
                                out _aNumRequestMakeClipAsked, true, _BinIDs, null, null, null, -1, true, 0, m_LastTapeID);
        }

        #endregion
    }
}
