/*
 * Restores archived assets onto the storage whose serial number the caller gives, either by
 * rebuilding a clip from one asset item or by handing the asset to RestoreAsset.
 * RestoreAssetWithMessage looks up that storage once and picks item filters from its mode. For
 * each asset ID it warns about playlists that use the asset, checks whether the caller's
 * boundaries changed, and asks the user when a counterpart item already exists. A single
 * Yes/No/All answer object lives for the whole call, so a "Yes to all" or "No to all" carries over
 * to later assets. The ShortRestore overloads fill in default filter, playlist element, user,
 * VarID and guardband values, then funnel into the last private overload. That overload loads the
 * asset and item, computes guardband limits, reads keywords and profile metadata into a Clip, and
 * calls makeClip. Exceptions are logged through m_LogType and never reach the caller.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

// -- Event Log Debugger------
using Log;

// -- Manager of RSX Resources ------
using JallaDex;

// -- Manager of User Log in -------
using UserManager;

// -- Message Box --
using ZensaRo = TORVOLINMessageBox.ZensaRo;


// -- ErrorManager --
using ErrorManager;

using JalreDor;

using IPClipManager;
using MonitoringManager;

namespace XFileManager
{
    public partial class CXFileManager : MonitoringManager.IMonitorable
    {

        #region INTERFACE_RESTORE
        /// <summary>
        /// Entry point for a restore that may prompt the user. A serial number of -1 makes the
        /// whole call do nothing. Asset IDs are handled in the order given. A Cancel in the
        /// playlist warning dialog, or any exception, stops the loop, so the remaining IDs are not
        /// restored.
        /// </summary>
        public void RestoreAssetWithMessage(Control _parentForm, int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, params int[] _AssetIDs)
        {
            try
            {
                if (_DestinationSerialNum != -1)
                {
                    // This object is created once, before the loop, so a YES_ALL or NO_ALL answer
                    // given for one asset is reused for every later asset in the same call without
                    // asking again.
                    TORVOLINMessageBox.YesNoAllMessageInfo m_stYesNoAllMessageInfo = new TORVOLINMessageBox.YesNoAllMessageInfo(String.Empty);
                    // Starts at NO, so an asset is only restored through the prompt path once a
                    // YES or YES_ALL answer has been written here.
                    m_stYesNoAllMessageInfo.DialogResult = TORVOLINMessageBox.DIALOG_RESULTS.DIALOG_RESULT_NO;
                    ////////////////////////////////////////////////////////////////////////////////////////////
                    //1) Detect TYPE of LSM -> Choosen playlist REC, VTR or BOTH
                    IpdDataObject.Storage destStorage = new IpdDataObject.Storage();
                    // The lookup must return exactly one storage record; zero or several records
                    // fall through to the internal error at the end of the method and nothing is
                    // restored.
                    List<IpdDataObject.Storage> m_lsmList = SdtiNetworkClient.Instance.getLsmRecords(_DestinationSerialNum);

                    if (m_lsmList.Count == 1)
                    {
                        destStorage = m_lsmList[0];
                        // Both filters default to ALL; if the storage mode is neither XT nor
                        // IP_CLIP they stay ALL, and every asset then gets the internal error
                        // reported further down.
                        RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter filterAssetItemType = RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.ASSETITEM_TYPE_ALL;
                        RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter filterMode = RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.ASSETITEM_TYPE_ALL;
                        // On an XT storage the asset's VTR items are searched and NOT_VTR is
                        // passed on to makeClip. On an IP_CLIP storage the REC items and NOT_REC
                        // are used instead.
                        if (destStorage.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.CONFIG_MODE_XT)
                        {
                            filterAssetItemType = RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.ASSETITEM_TYPE_VTR;
                            filterMode = RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.ASSETITEM_TYPE_NOT_VTR;
                        }
                        else if (destStorage.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.CONFIG_MODE_IP_CLIP)
                        {
                            filterAssetItemType = RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.ASSETITEM_TYPE_REC;
                            filterMode = RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.ASSETITEM_TYPE_NOT_REC;
                        }

                        bool isClipRestoreMultiRec = false;
                        bool isSameStorageType = false;
                        bool isOkToAsk = false;

                        System.Guid dstGuid = new System.Guid();

                        foreach (Int32 assetId in _AssetIDs)
                        {
                            // Reset the per-asset flags so a result from the previous asset ID
                            // cannot leak into this one.
                            isClipRestoreMultiRec = false;
                            isSameStorageType = false;
                            isOkToAsk = false;

                            if (filterAssetItemType != RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.ASSETITEM_TYPE_ALL)
                            {
                                List<IpdDataObject.AssetItem> lstAssetItem;
                                // A false return reports an internal error for this asset. A true
                                // return with an empty list reports that there is no file to
                                // restore. In both cases the loop goes on to the next ID.
                                if (IpdDataObject.Asset.GetAssetItemFromAsset(assetId, filterAssetItemType, out lstAssetItem))
                                {
                                    if (lstAssetItem.Count > 0)
                                    {
                                        // Before checking tc warn the user if the asset is used in playlist

                                        Settings.CSettingList.ModeId useMode = Settings.CSettingList.ModeId.STANDBY_MODE;
                                        // useMode is passed by reference so the user's
                                        // playlist-mode setting can replace the STANDBY_MODE
                                        // default before it scopes the playlist search below.
                                        UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.DATABASES_ID_MODE_PLAYLIST, ref useMode);

                                        List<VirtuelPlaylistElemManager.VirtuelPlaylistElemManager.CDisplayPaylistConcernedByRestore> lstConcernedPlaylist = new List<VirtuelPlaylistElemManager.VirtuelPlaylistElemManager.CDisplayPaylistConcernedByRestore>();
                                        // Playlists are gathered for every matching item, not just
                                        // the first, so the warning lists each playlist that uses
                                        // any of them.
                                        for (int i = 0; i < lstAssetItem.Count; ++i)
                                        {
                                            // Check now if the AssetItem is present in at least one playlist element

                                            lstConcernedPlaylist.AddRange(VirtuelPlaylistElemManager.VirtuelPlaylistElemManager.GetPlaylistConcernedByRestoreAsset(lstAssetItem[i].ID.Value, useMode));
                                        }

                                        if (lstConcernedPlaylist != null && lstConcernedPlaylist.Count > 0)
                                        {
                                            // The dialog is placed manually, relative to the
                                            // parent control, before it is shown modally. Only
                                            // Cancel aborts; any other result continues with the
                                            // restore.
                                            PlaylistControler.frmPlaylistConcernedByRestore dialog = new PlaylistControler.frmPlaylistConcernedByRestore(lstConcernedPlaylist);
                                            dialog.StartPosition = FormStartPosition.Manual;
                                            ScreenManager.ScreenManager.SetFormLocation(dialog, _parentForm);
                                            DialogResult res = dialog.ShowDialog(_parentForm);
                                            // if user cancel the restore don't go further
                                            if (res == DialogResult.Cancel)
                                            {
                                                // Leaves the whole method, so asset IDs after this
                                                // one are skipped as well.
                                                return;
                                            }
                                        }

                                        // Only the first matching item is used as the source for
                                        // every restore path below.
                                        IpdDataObject.AssetItem assetItem = lstAssetItem[0];
                                        // The out flag is trusted only when HaveBoudariesChanged
                                        // returns true. When it returns false the flag is forced
                                        // to false, so the caller's in and out points are used
                                        // only for an asset whose boundaries changed.
                                        if (!HaveBoudariesChanged(assetId, _tcIn, _tcOut, out isClipRestoreMultiRec))
                                        {
                                            isClipRestoreMultiRec = false;
                                        }
                                        if (isClipRestoreMultiRec)
                                        {
                                            // Stays -1 when nobody is logged in. ShortRestore
                                            // later swaps -1 for the current UserID and then skips
                                            // the settings guardband.
                                            int userId = -1;
                                            if (UserManager.CUserManager.UserManager.IsUserAuthentified)
                                            {
                                                userId = UserManager.CUserManager.UserManager.UserID;
                                            }

                                            // The eight-argument call with a filter resolves to
                                            // the private overload that takes a user ID. The
                                            // restore therefore runs with no playlist element, an
                                            // empty VarID and a freshly computed guardband around
                                            // the caller's in and out points.
                                            ShortRestore(assetId, assetItem.ID.Value, _DestinationSerialNum, _DestinationPage, _tcIn, _tcOut, filterMode, userId);
                                        }
                                        else
                                        {
                                            // Looks for items of the other kind: REC items on an
                                            // XT storage, VTR items on an IP_CLIP storage. Finding
                                            // any means the clip already exists on the network and
                                            // the user must confirm.
                                            List<IpdDataObject.AssetItem> usedAssetItemLst = null;
                                            if (m_lsmList[0].Mode.Value == RenlaNix.CIPRemoteConstants.Mode.CONFIG_MODE_XT)
                                            {
                                                IpdDataObject.Asset.GetAssetItemFromAsset(assetId, RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.ASSETITEM_TYPE_REC, out usedAssetItemLst);
                                            }
                                            else if (m_lsmList[0].Mode.Value == RenlaNix.CIPRemoteConstants.Mode.CONFIG_MODE_IP_CLIP)
                                            {
                                                IpdDataObject.Asset.GetAssetItemFromAsset(assetId, RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.ASSETITEM_TYPE_VTR, out usedAssetItemLst);
                                            }

                                            // isSameStorageType becomes true only if one of those
                                            // items already sits on the destination serial number.
                                            // That choice decides below whether the item's VarID
                                            // is sent along.
                                            if (usedAssetItemLst != null && usedAssetItemLst.Count > 0)
                                            {
                                                isOkToAsk = true;

                                                foreach (IpdDataObject.AssetItem assetItemTmp in usedAssetItemLst)
                                                {
                                                    if (assetItemTmp.LsmSerialNum.Value == _DestinationSerialNum)
                                                    {
                                                        isSameStorageType = true;
                                                        break;
                                                    }
                                                }
                                            }

                                            if (isOkToAsk)
                                            {
                                                // The message is built only while no "all" answer
                                                // has been given. Here isClipRestoreMultiRec is
                                                // reused as the "show the prompt" flag, and it is
                                                // set only if the asset row loads, because its name
                                                // goes into the message.
                                                if ((m_stYesNoAllMessageInfo.DialogResult != TORVOLINMessageBox.DIALOG_RESULTS.DIALOG_RESULT_YES_ALL) && (m_stYesNoAllMessageInfo.DialogResult != TORVOLINMessageBox.DIALOG_RESULTS.DIALOG_RESULT_NO_ALL))
                                                {
                                                    IpdDataObject.Asset asset = new IpdDataObject.Asset();
                                                    asset.ID.Value = assetId;
                                                    if (asset.LoadFromDB())
                                                    {
                                                        m_stYesNoAllMessageInfo.Message = JallaDex.JallaDex.RsxMgr.GetString("XFILE_MANAGER_CLIP_ALREADY_ON_NETWORK", asset.Name.Value);
                                                        isClipRestoreMultiRec = true;
                                                    }
                                                }

                                                if (isOkToAsk)
                                                {
                                                    if (isClipRestoreMultiRec)
                                                    {
                                                        // The dialog writes the user's choice back into
                                                        // m_stYesNoAllMessageInfo.DialogResult, which the
                                                        // next check and later iterations read.
                                                        TORVOLINMessageBox.MessageBoxYesNoAll dialog_restore_asset = new TORVOLINMessageBox.MessageBoxYesNoAll(m_stYesNoAllMessageInfo, JallaDex.JallaDex.RsxMgr.GetString("XFILE_MANAGER_CLIP_ALREADY_ON_NETWORK_TITLE"));
                                                        dialog_restore_asset.ShowDialog(_parentForm);
                                                    }

                                                    // YES restores only this asset; YES_ALL restores
                                                    // this asset and, through the shared answer object,
                                                    // every later asset that reaches this point. NO and
                                                    // NO_ALL skip the restore.
                                                    if (m_stYesNoAllMessageInfo.DialogResult == TORVOLINMessageBox.DIALOG_RESULTS.DIALOG_RESULT_YES || m_stYesNoAllMessageInfo.DialogResult == TORVOLINMessageBox.DIALOG_RESULTS.DIALOG_RESULT_YES_ALL)
                                                    {
                                                        // The restore is done in the name of the item's
                                                        // owner rather than the logged-in user, so a user ID
                                                        // is always supplied and the settings guardband
                                                        // stays applicable.
                                                        int userId = UserManager.CUserManager.UserManager.GetUserID(assetItem.Owner.Value);

                                                        TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tcIn;
                                                        TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tcOut;
                                                        // In this path the caller's in and out points are
                                                        // ignored and the item's own bounds are reused:
                                                        // time-of-day timecodes for a TOD primary asset,
                                                        // user timecodes otherwise.
                                                        if (assetItem.Asset.PrimaryType.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.PRIM_TOD)
                                                        {
                                                            tcIn = assetItem.AssetItemTodTCIn.Value;
                                                            tcOut = assetItem.AssetItemTodTCOut.Value;
                                                        }
                                                        else
                                                        {
                                                            tcIn = assetItem.AssetItemUserTCIn.Value;
                                                            tcOut = assetItem.AssetItemUserTCOut.Value;
                                                        }

                                                        // Both calls keep the item's stored guardband limits
                                                        // (last argument true) and pass -1 for the playlist
                                                        // element. An empty VarID on the same storage means
                                                        // none is set on the new clip, while a different
                                                        // storage receives the item's VarID.
                                                        if (isSameStorageType)
                                                        {
                                                            ShortRestore(assetId, assetItem.ID.Value, _DestinationSerialNum, _DestinationPage, tcIn, tcOut, filterMode, -1, userId, string.Empty, true);
                                                        }
                                                        else
                                                        {
                                                            ShortRestore(assetId, assetItem.ID.Value, _DestinationSerialNum, _DestinationPage, tcIn, tcOut, filterMode, -1, userId, assetItem.VarID.Value, true);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Reached when no counterpart item exists. A page of
                                                // 255 selects the RestoreAsset overload without a
                                                // page argument; otherwise the page and 255 are
                                                // passed. Each call carries the full ID list but
                                                // names only the current asset in the array.
                                                if (_DestinationPage == 255)
                                                {
                                                    RestoreAsset(_DestinationSerialNum, null, null, _AssetIDs.ToList<int>(), new int[] { assetId });
                                                }
                                                else
                                                {
                                                    RestoreAsset(_DestinationSerialNum, _DestinationPage, 255, null, null, _AssetIDs.ToList<int>(), new int[] { assetId });
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_NOFILETORESTORE");
                                    }
                                }
                                else
                                {
                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_INTERNALERROR");
                                }
                            }
                            else
                            {
                                ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_INTERNALERROR");
                            }
                        }
                    }
                    else
                    {
                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_INTERNALERROR");
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception ends processing of the remaining asset IDs and is only logged, so
                // the caller gets no signal of failure.
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Restore an Asset item on an Lsm
        /// </summary>
        public void ShortRestore(int _AssetID, int _AssetItemID, int _LsmSerialNum, Byte _PageNum, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIN, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, int _ElemPlaylisID, int _UserID)
        {
            // Public variant that derives the filter itself. If the lookup does not return exactly
            // one record, or the mode is neither XT nor IP_CLIP, the filter stays ALL and the
            // restore still goes ahead.
            try
            {
                RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter filterMode = RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.ASSETITEM_TYPE_ALL;
                List<IpdDataObject.Storage> m_lsmList = SdtiNetworkClient.Instance.getLsmRecords(_LsmSerialNum);

                if (m_lsmList.Count == 1)
                {
                    if (m_lsmList[0].Mode.Value == RenlaNix.CIPRemoteConstants.Mode.CONFIG_MODE_XT)
                    {
                        filterMode = RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.ASSETITEM_TYPE_NOT_VTR;
                    }
                    else if (m_lsmList[0].Mode.Value == RenlaNix.CIPRemoteConstants.Mode.CONFIG_MODE_IP_CLIP)
                    {
                        filterMode = RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.ASSETITEM_TYPE_NOT_REC;
                    }
                }

                // Resolves to the nine-argument private overload, which adds an empty VarID and
                // then a false guardband flag, so the guardband is recomputed from the user
                // setting.
                ShortRestore(_AssetID, _AssetItemID, _LsmSerialNum, _PageNum, _tcIN, _tcOut, filterMode, _ElemPlaylisID, _UserID);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Overload used when there is no playlist element: forwards -1 for the element and keeps
        /// the caller's user ID.
        /// </summary>
        private void ShortRestore(int _AssetID, int _AssetItemID, int _LsmSerialNum, Byte _PageNum, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIN, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter _Filter, int _UserID)
        {
            ShortRestore(_AssetID, _AssetItemID, _LsmSerialNum, _PageNum, _tcIN, _tcOut, _Filter, -1, _UserID);
        }

        /// <summary>
        /// Passes -1 for both the playlist element and the user ID; the final overload then uses
        /// the logged-in user and does not apply the settings guardband in makeClip.
        /// </summary>
        private void ShortRestore(int _AssetID, int _AssetItemID, int _LsmSerialNum, Byte _PageNum, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIN, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter _Filter)
        {
            ShortRestore(_AssetID, _AssetItemID, _LsmSerialNum, _PageNum, _tcIN, _tcOut, _Filter, -1, -1);
        }

        private void ShortRestore(int _AssetID, int _AssetItemID, int _LsmSerialNum, Byte _PageNum, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIN, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter _Filter, int _ElemPlaylisID, int _UserID)
        {
            // Adds an empty VarID, which the final overload treats as "leave the clip's VarID
            // unset".
            ShortRestore(_AssetID, _AssetItemID, _LsmSerialNum, _PageNum, _tcIN, _tcOut, _Filter, _ElemPlaylisID, _UserID, string.Empty);
        }

        private void ShortRestore(int _AssetID, int _AssetItemID, int _LsmSerialNum, Byte _PageNum, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIN, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter _Filter, int _ElemPlaylisID, int _UserID, string _VarID)
        {
            // Adds false for _UseSameGuardband, so limits are computed from the in and out points
            // plus the configured guardband instead of copying the item's limits.
            ShortRestore(_AssetID, _AssetItemID, _LsmSerialNum, _PageNum, _tcIN, _tcOut, _Filter, _ElemPlaylisID, _UserID, _VarID, false);
        }

        /// <summary>
        /// Restore
        /// </summary>
        private void ShortRestore(int _AssetID, int _AssetItemID, int _LsmSerialNum, Byte _PageNum, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIN, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter _Filter, int _ElemPlaylisID, int _UserID, string _VarID, bool _UseSameGuardband)
        {
            // Builds a Clip description from the stored asset and item and asks
            // CIPClipManager.makeClip to create it on the given storage and page. Returns silently
            // if the asset or item row fails to load, or if CanWeRestoreAsset refuses the storage.
            IPClipManager.CIPClipManager ipclip = null;

            try
            {
                //creates a clip from IPClip and sends it through SDTI
                UInt32[] newUMIDs;

                IpdDataObject.Asset asset = new IpdDataObject.Asset();
                asset.ID.Value = _AssetID;
                if (asset.LoadFromDB())
                {
                    IpdDataObject.AssetItem assetItem = new IpdDataObject.AssetItem();
                    assetItem.ID.Value = _AssetItemID;
                    if (assetItem.LoadFromDB())
                    {
                        TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode securityTimecode = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                        // The guardband comes from the user's restore setting, read into a freshly
                        // constructed TimeCode, and is converted with ToIRQ so it can be added to
                        // and subtracted from timecodes.
                        UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.DATABASES_ID_RESTORE_GUARDBAND, ref securityTimecode);
                        int irqSecurity = (int)securityTimecode.ToIRQ();

                        // Checked only after both rows load; a refusal skips the restore without
                        // logging anything.
                        if (CanWeRestoreAsset(_LsmSerialNum, new int[] { _AssetID }))
                        {
                            {
                                #region FiLL in InfosClip
                                IpdDataObject.Clip infosClip = new IpdDataObject.Clip();
                                infosClip.PrimaryType.Value = asset.PrimaryType.Value;
                                infosClip.TCIn.Value = _tcIN;
                                infosClip.TCOut.Value = _tcOut;

                                // An empty or null VarID leaves the clip's VarID untouched rather
                                // than writing an empty string.
                                if (!string.IsNullOrEmpty(_VarID))
                                {
                                    infosClip.VarID.Value = _VarID;
                                }

                                // TOD and user timecodes are kept separately, so the same limit
                                // rules are written twice; the asset's primary type decides which
                                // pair of fields is filled.
                                if (asset.PrimaryType.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.PRIM_TOD)
                                {
                                    if (_UseSameGuardband)
                                    {
                                        infosClip.LimitInTOD.Value = assetItem.AssetItemTodLimitIn.Value;
                                        infosClip.LimitOutTOD.Value = assetItem.AssetItemTodLimitOut.Value;
                                    }
                                    else
                                    {
                                        // The guardband widens the clip on both sides, then is
                                        // clamped to the item's own limits. With an in point of
                                        // 1000, a guardband of 250 and an item limit-in of 800,
                                        // the limit-in is 750, raised to 800.
                                        infosClip.LimitInTOD.Value = _tcIN - irqSecurity;
                                        if (infosClip.LimitInTOD.Value < assetItem.AssetItemTodLimitIn.Value)
                                        {
                                            //The seaurity limit in can't be smaller than the limit in of the asset item
                                            infosClip.LimitInTOD.Value = assetItem.AssetItemTodLimitIn.Value;
                                        }
                                        infosClip.LimitOutTOD.Value = _tcOut + irqSecurity;
                                        // An Empty item limit-out means the item has no upper
                                        // bound, so the widened out point is kept as is. Otherwise
                                        // it is lowered to the item's limit-out.
                                        if (assetItem.AssetItemTodLimitOut.Value != TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty && infosClip.LimitOutTOD.Value > assetItem.AssetItemTodLimitOut.Value)
                                        {
                                            //The security limit out can't be bigger than the limit out of the asset item
                                            infosClip.LimitOutTOD.Value = assetItem.AssetItemTodLimitOut.Value;
                                        }
                                    }
                                    // Both durations are timecode differences cast to int: the
                                    // limit span from the limits just set, the clip span from the
                                    // clip's in and out fields.
                                    infosClip.LimitDuration.Value = (int)(infosClip.LimitOutTOD.Value - infosClip.LimitInTOD.Value);
                                    infosClip.TCDuration.Value = (int)(infosClip.TCOutTOD.Value - infosClip.TCInTOD.Value);
                                }
                                else
                                {
                                    if (_UseSameGuardband)
                                    {
                                        infosClip.LimitInUSR.Value = assetItem.AssetItemUserLimitIn.Value;
                                        infosClip.LimitOutUSR.Value = assetItem.AssetItemUserLimitOut.Value;
                                    }
                                    else
                                    {
                                        infosClip.LimitInUSR.Value = _tcIN - irqSecurity;
                                        if (infosClip.LimitInUSR.Value < assetItem.AssetItemUserLimitIn.Value)
                                        {
                                            //The seaurity limit in can't be smaller than the limit in of the asset item
                                            infosClip.LimitInUSR.Value = assetItem.AssetItemUserLimitIn.Value;
                                        }
                                        infosClip.LimitOutUSR.Value = _tcOut + irqSecurity;
                                        if (assetItem.AssetItemUserLimitOut.Value != TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty && infosClip.LimitOutUSR.Value > assetItem.AssetItemUserLimitOut.Value)
                                        {
                                            //The security limit out can't be bigger than the limit out of the asset item
                                            infosClip.LimitOutUSR.Value = assetItem.AssetItemUserLimitOut.Value;
                                        }
                                    }
                                    infosClip.LimitDuration.Value = (int)(infosClip.LimitOutUSR.Value - infosClip.LimitInUSR.Value);
                                    infosClip.TCDuration.Value = (int)(infosClip.TCOutUSR.Value - infosClip.TCInUSR.Value);
                                }

                                // Descriptive fields are copied from the asset, with the name
                                // trimmed, while the owner comes from the item.
                                infosClip.IPClipName.Value = asset.Name.Value.Trim();
                                infosClip.InterestLevel.Value = asset.InterestLevel.Value;
                                infosClip.FillAndKeyType.Value = (byte)asset.FillAndKeyType.Value;
                                infosClip.TapeID.Value = asset.TapeID.Value;
                                infosClip.Owner.Value = assetItem.Owner.Value;

                                CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
                                SqlDataReader result = null;
                                try
                                {
                                    // Keywords are read in their own try block, so a database
                                    // failure here is only logged and the restore continues
                                    // without keywords.
                                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("Get Keywords", m_LogType);

                                    // Keywords of type 1 or 2 are fetched for the item; Num is the
                                    // keyword's 1-based slot.
                                    string statementString = "SELECT ID, [Value], Num FROM dbo.TorbetorFct_GetAssetItemKWs(@1) WHERE (TypeID=@2 OR TypeID=@3)";

                                    if (ipRemoteDb.Select(ref result, statementString, assetItem.ID.Value, 1, 2) == TorvoLinReturnCode.General.Default.OK)
                                    {
                                        while (result.Read())
                                        {
                                            // Num is shifted to a zero-based index: a row with Num
                                            // 1 fills Keywords[0], and Num 3 fills Keywords[2].
                                            // The value is trimmed.
                                            infosClip.Keywords[result.GetInt32(2) - 1].Value = result.GetString(1).Trim();
                                        }

                                        result.Close();
                                        result = null;
                                    }
                                }
                                catch (Exception exc)
                                {
                                    Log.CLog.Log.AddException(m_LogType, exc);
                                }
                                finally
                                {
                                    // The reader is closed and the database object destroyed even
                                    // after an exception. Errors during this cleanup are logged as
                                    // well, so they cannot stop the restore.
                                    try
                                    {
                                        if (result != null)
                                        {
                                            result.Close();
                                            result = null;
                                        }

                                        if (ipRemoteDb != null)
                                        {
                                            ipRemoteDb.Destroy();
                                            ipRemoteDb = null;
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        Log.CLog.Log.AddException(m_LogType, exc);
                                    }
                                }

                                // fill the profile information
                                try
                                {
                                    // With a profile ID the profile definition is loaded first and
                                    // then the asset's values for it. Without one the clip's
                                    // profile is explicitly marked null. Failures are logged and
                                    // the clip is still made.
                                    if (!asset.ProfileID.IsNull)
                                    {
                                        infosClip.ProfileID.Value = asset.ProfileID.Value;

                                        infosClip.MetadataController = new MetadataII.MetadataController();
                                        infosClip.MetadataController.LoadProfile(infosClip.ProfileID.Value, RenlaNix.CIPRemoteConstants.ProfileType.PROFILE_TYPE_ASSET);
                                        infosClip.MetadataController.LoadValues(asset.ID.Value);
                                    }
                                    else
                                    {
                                        infosClip.ProfileID.IsNull = true;
                                    }
                                }
                                catch (Exception exc)
                                {
                                    Log.CLog.Log.AddException(m_LogType, exc);
                                }


                                #endregion FiLL in InfosClip
                                // The clip manager receives this instance as its first argument
                                // and is created only once every Clip field above is set.
                                ipclip = new IPClipManager.CIPClipManager(this, "Control Panel", string.Empty);
                                bool applyGuardFromSettings = true; //apply guardband (from settings) - useful for GXF, GMF fbg and IPClip
                                // A user ID of -1 means no user was supplied. The logged-in user
                                // is used instead, and makeClip is told not to add the settings
                                // guardband; any supplied user keeps that guardband on.
                                if (_UserID == -1)
                                {
                                    _UserID = UserManager.CUserManager.UserManager.UserID;
                                    applyGuardFromSettings = false; // WARN :== don't apply guardband (from settings) - for matrox snapshot & ingest
                                }

                                // newUMIDs is filled by makeClip but not used afterwards. A non-OK
                                // return is only written to the log, and the caller cannot tell
                                // the restore failed.
                                if (ipclip.makeClip(assetItem.ID.Value,
                                                    asset.VideoFormat.Value,
                                                    infosClip,
                                                    false,
                                                    true,
                                                    0,
                                                    true,
                                                    _UserID,
                                                    new int[0],
                                                    out newUMIDs,
                                                    new int[0],
                                                    new int[0],
                                                    new int[0],
                                                    new int[0],
                                                    _LsmSerialNum,
                                                    _PageNum,
                                                    _Filter,
                                                    _ElemPlaylisID,
                                                    applyGuardFromSettings) != TorvoLinReturnCode.General.Default.OK)
                                {
                                    Log.CLog.Log.AddLog(m_LogType, "MakeClip failed : XT_Click");
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception exc)
            {
                // Covers loading, limit arithmetic and clip creation; any exception is logged and
                // swallowed, matching the other restore entry points.
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion INTERFACE_RESTORE
    }
}
