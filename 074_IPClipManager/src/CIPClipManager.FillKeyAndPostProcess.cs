/*
 * Pairs assets as fill and key, removes such pairings, and runs a background post-process worker
 * for clip operations. AssociateAssetsAsFillAndKey works in two passes. The first pass rejects the
 * whole batch on any conflicting type, existing link or missing right. The second pass settles
 * each asset's fill/key type and writes two cross-referenced clip records per pair.
 * DeleteFillAndKeyLink nulls the link fields on every asset sharing a FillKeyGuid and broadcasts
 * their asset items. The worker and EnqueuePostProcessOperation share a static list guarded by
 * locking the list itself, and the enqueue side wakes the worker through a ManualResetEvent.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Threading;
using System.Data;
using System.Data.SqlClient;
using CLog = Log.CLog;

using ErrorManager;
using IpdDataObject;
using CIpRemoteDb;
using CIpDbParamManager;
using UserManager;
using JalreDor;
using BinManager;
using MonitoringManager;
using MetadataII;
using System.Windows.Forms;
using LorviDor;
using XFileManager;
using RenlaNix;


namespace IPClipManager
{
    public partial class CIPClipManager : IMonitorable
    {

        internal delegate void DelegateShow(IFrmClipManager _Frm);


        /// <summary>
        /// Nothing is written unless every fill passes the first loop; a single rejection stops the
        /// batch. With _fromSynchroDB true, rejections are logged instead of shown in a message
        /// box, and the existing-link and permission checks are skipped. A null _AssetIDsFill
        /// leaves strFillIds empty, then the Count check throws and the outer catch logs the
        /// exception. All exceptions are logged, not rethrown.
        /// </summary>
        public void AssociateAssetsAsFillAndKey(int _AssetIDKey, List<int> _AssetIDsFill, CIPRemoteConstants.AssetItemType _type, bool _fromSynchroDB)
        {
            try
            {
                // Holds the type of the last fill examined. Every later fill must match it unless
                // it is still Default. For fills typed [Fill, Key], the second is rejected. For
                // [Default, Key], both pass and _Type ends as Key.
                CIPRemoteConstants.FillAndKeyType _Type = CIPRemoteConstants.FillAndKeyType.Default;
                bool _Ok = true;
                Asset _AssetKey = new Asset();
                _AssetKey.ID.Value = _AssetIDKey;
                _AssetKey.LoadFromDB(true);

                // The joined IDs feed only the log messages. For fills 5 and 8 the string becomes
                // "5,8".
                string strFillIds = string.Empty;
                if (_AssetIDsFill != null)
                {
                    foreach (int iFillId in _AssetIDsFill)
                    {
                        if (strFillIds.Length > 0)
                            strFillIds += ",";
                        strFillIds += iFillId.ToString();
                    }
                }
                // A key asset already typed Fill may take only one partner per call, so two or
                // more fills are refused before any fill is loaded.
                if (_AssetIDsFill.Count > 1 && _AssetKey.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.Fill)
                {
                    if (_fromSynchroDB)
                        CLog.Log.AddError(m_LogType , string.Format("AssociateAssetsAsFillAndKey: Not allowed (Fill(s):{0} Key:{1}",strFillIds,_AssetIDKey ));
                    else
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("NOTALLOWED"), JallaDex.JallaDex.RsxMgr.GetString("NOTALLOWED_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                foreach (int _AssetIDFill in _AssetIDsFill)
                {
                    Asset _AssetFill = new Asset();
                    _AssetFill.ID.Value = _AssetIDFill;
                    _AssetFill.LoadFromDB(true);

                    // Refusing mixed non-Default fill types keeps a single batch from pairing the
                    // key with both Fill and Key partners.
                    if (_Type != CIPRemoteConstants.FillAndKeyType.Default && _Type != _AssetFill.FillAndKeyType.Value)
                    {
                        if (_fromSynchroDB)
                            CLog.Log.AddError(m_LogType, string.Format("AssociateAssetsAsFillAndKey: Not allowed (Fill(s):{0} Key:{1}", strFillIds, _AssetIDKey));
                        else
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("NOTALLOWED"), JallaDex.JallaDex.RsxMgr.GetString("NOTALLOWED_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        _Ok = false;
                        break;
                    }
                    _Type = _AssetFill.FillAndKeyType.Value;

                    // Two assets of the same non-Default type cannot form a pair. Two Default
                    // assets are allowed, and the second loop assigns their types.
                    if (_AssetKey.FillAndKeyType.Value == _AssetFill.FillAndKeyType.Value && _AssetKey.FillAndKeyType.Value != CIPRemoteConstants.FillAndKeyType.Default)
                    {
                        if (_fromSynchroDB)
                            CLog.Log.AddError(m_LogType, string.Format("AssociateAssetsAsFillAndKey: Cannot associate two clips with the same Fill&&Key type (Fill(s):{0} Key:{1}", strFillIds, _AssetIDKey));
                        else
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_ASSOCIATE_FILLKEY_ERROR_SAME_TYPE"), JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        _Ok = false;
                        break;
                    }

                    if (!_fromSynchroDB)
                    {
                        // A fill with a non-null FillKeyID is treated as already linked to some
                        // other asset.
                        if (!_AssetFill.FillKeyID.IsNull)
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_ASSOCIATE_FILLKEY_ERROR_2_ALREADY_ASSOCIATED"), JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            _Ok = false;
                            break;
                        }

                        if (_Ok)
                        {
                            // The key asset is only treated as already linked when it is typed
                            // Fill and has a FillKeyID.
                            if (_AssetKey.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.Fill && !_AssetKey.FillKeyID.IsNull)
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_ASSOCIATE_FILLKEY_ERROR_ALREADY_ASSOCIATED"), JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                _Ok = false;
                                break;
                            }

                            if (!_fromSynchroDB)
                            {
                                // The user needs IPASSET_CHANGE_HIGHLEVEL_INFO on both the key
                                // asset and the fill asset. The message names whichever asset
                                // failed.
                                if (!CUserManager.UserManager.CanI(ASSET.IPASSET_CHANGE_HIGHLEVEL_INFO, _AssetKey.ID.Value))
                                {
                                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_ASSOCIATE_FILLKEY_ERROR_NOT_ALLOWED_UPDATECLIP").Replace("%1", _AssetKey.Name.Value), JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    _Ok = false;
                                    break;
                                }
                                if (!CUserManager.UserManager.CanI(ASSET.IPASSET_CHANGE_HIGHLEVEL_INFO, _AssetIDFill))
                                {
                                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_ASSOCIATE_FILLKEY_ERROR_NOT_ALLOWED_UPDATECLIP").Replace("%1", _AssetFill.Name.Value), JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    _Ok = false;
                                    break;
                                }
                            }
                        }
                    }
                }

                // Each fill is reloaded here because the first loop's Asset objects are discarded.
                // _AssetKey is reused across iterations, so a type assigned to it for one fill
                // holds for the next.
                if (_Ok)
                {
                    foreach (int _AssetIDFill in _AssetIDsFill)
                    {
                        Asset _AssetFill = new Asset();
                        _AssetFill.ID.Value = _AssetIDFill;
                        _AssetFill.LoadFromDB(true);

                        // Type resolution for a Default key. A Fill partner makes the key Key, and
                        // a Key partner makes it Fill. Two Default assets become fill = Fill, key
                        // = Key.
                        if (_AssetKey.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.Default)
                        {
                            if (_AssetFill.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.Fill)
                                _AssetKey.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.Key;
                            else if (_AssetFill.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.Key)
                                _AssetKey.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.Fill;
                            else
                            {
                                _AssetFill.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.Fill;
                                _AssetKey.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.Key;
                            }
                        }
                        else if (_AssetKey.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.Key)
                        {
                            if (_AssetFill.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.Fill)
                                _AssetKey.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.Key;
                            else if (_AssetFill.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.Default)
                                _AssetFill.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.Fill;
                        }
                        else if (_AssetKey.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.Fill && _AssetFill.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.Default)
                        {
                            _AssetFill.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.Key;
                        }

                        // Here the key-side asset is the Fill one. Its record takes its own item's
                        // name and ID plus the partner item's ClipLouthID. The partner's record
                        // gets only its own item, type and guid.
                        if (_AssetKey.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.Fill)
                        {
                            IpdDataObject.Clip _IPClipBase = new IpdDataObject.Clip();
                            _IPClipBase.AssetID.Value = _AssetKey.ID.Value;
                            AssetItem _FillAssetItem = GetAssetItemFromAsset((int)_AssetKey.ID.Value, _type);
                            AssetItem _KeyAssetItem = GetAssetItemFromAsset((int)_AssetFill.ID.Value, _type);

                            // An ID below 1 means no item of the requested type was found, so the
                            // asset's Storage item is used instead.
                            if (_FillAssetItem.ID.Value < 1)
                            {
                                _FillAssetItem = GetAssetItemFromAsset((int)_AssetKey.ID.Value, CIPRemoteConstants.AssetItemType.Storage);
                            }
                            if (_KeyAssetItem.ID.Value < 1)
                            {
                                _KeyAssetItem = GetAssetItemFromAsset((int)_AssetFill.ID.Value, CIPRemoteConstants.AssetItemType.Storage);
                            }

                            // An asset that still carries an MSListID is passed to UnLinkAssets
                            // before its clip record is written.
                            if(!_AssetKey.MSListID.IsNull)
                            {
                                List<int> _assetIDList = new List<int>();
                                _assetIDList.Add(_AssetKey.ID.Value);
                                UnLinkAssets(_assetIDList);
                            }

                            _IPClipBase.IPClipName.Value = _FillAssetItem.Name.Value;
                            _IPClipBase.IPClipID.Value = _FillAssetItem.ID.Value;
                            _IPClipBase.FillAndKeyLouthID.Value = _KeyAssetItem.ClipLouthID.Value;
                            _IPClipBase.FillAndKeyType.Value = (byte)_AssetKey.FillAndKeyType.Value;
                            _IPClipBase.FillAndKeyGuid.Value = _AssetKey.FillKeyGuid.Value;

                            // The second argument is true only when the call does not come from
                            // the DB synchronisation path.
                            updateAssetItem(_IPClipBase, !_fromSynchroDB);

                            IpdDataObject.Clip _IPClip = new IpdDataObject.Clip();
                            _IPClip.AssetID.Value = _AssetFill.ID.Value;
                            _IPClip.IPClipID.Value = _KeyAssetItem.ID.Value;
                            if (!_AssetFill.MSListID.IsNull)
                            {
                                List<int> _assetIDList = new List<int>();
                                _assetIDList.Add(_AssetFill.ID.Value);
                                UnLinkAssets(_assetIDList);
                            }
                            _IPClip.IPClipName.Value = _KeyAssetItem.Name.Value;
                            _IPClip.FillAndKeyType.Value = (byte)_AssetFill.FillAndKeyType.Value;
                            _IPClip.FillAndKeyGuid.Value = _AssetFill.FillKeyGuid.Value;
                            updateAssetItem(_IPClip, !_fromSynchroDB);
                            // Each written pair blocks the calling thread for one second, so
                            // associating three fills adds about three seconds.
                            Thread.Sleep(1000);
                        }
                        // Here the fill-side asset is the Fill one. Its record gets its own item
                        // and the key asset item's ClipLouthID, mirroring the block above with
                        // roles swapped. Despite its name, _FillAssetItem comes from _AssetKey
                        // here.
                        if (_AssetFill.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.Fill)
                        {
                            IpdDataObject.Clip _IPClipBase = new IpdDataObject.Clip();
                            _IPClipBase.AssetID.Value = _AssetFill.ID.Value;
                            AssetItem _FillAssetItem = GetAssetItemFromAsset((int)_AssetKey.ID.Value, _type);
                            if (_FillAssetItem.ID.Value < 1)
                            {
                                _FillAssetItem = GetAssetItemFromAsset((int)_AssetKey.ID.Value, CIPRemoteConstants.AssetItemType.Storage);
                            }

                            AssetItem _KeyAssetItem = GetAssetItemFromAsset((int)_AssetFill.ID.Value, _type);
                            if (_KeyAssetItem.ID.Value < 1)
                            {
                                _KeyAssetItem = GetAssetItemFromAsset((int)_AssetFill.ID.Value, CIPRemoteConstants.AssetItemType.Storage);
                            }

                            if (!_AssetFill.MSListID.IsNull)
                            {
                                List<int> _assetIDList = new List<int>();
                                _assetIDList.Add(_AssetFill.ID.Value);
                                UnLinkAssets(_assetIDList);
                            }
                            _IPClipBase.IPClipName.Value = _KeyAssetItem.Name.Value;
                            _IPClipBase.IPClipID.Value = _KeyAssetItem.ID.Value;
                            _IPClipBase.FillAndKeyLouthID.Value = _FillAssetItem.ClipLouthID.Value;
                            _IPClipBase.FillAndKeyType.Value = (byte)_AssetFill.FillAndKeyType.Value;
                            _IPClipBase.FillAndKeyGuid.Value = _AssetFill.FillKeyGuid.Value;
                            updateAssetItem(_IPClipBase, !_fromSynchroDB);

                            IpdDataObject.Clip _IPClip = new IpdDataObject.Clip();
                            _IPClip.AssetID.Value = _AssetKey.ID.Value;
                            _IPClip.IPClipID.Value = _FillAssetItem.ID.Value;
                            _IPClip.IPClipName.Value = _FillAssetItem.Name.Value;
                            if (!_AssetKey.MSListID.IsNull)
                            {
                                List<int> _assetIDList = new List<int>();
                                _assetIDList.Add(_AssetKey.ID.Value);
                                UnLinkAssets(_assetIDList);
                            }
                            _IPClip.FillAndKeyType.Value = (byte)_AssetKey.FillAndKeyType.Value;
                            _IPClip.FillAndKeyGuid.Value = _AssetKey.FillKeyGuid.Value;
                            // In this branch the key-side record also has GangGuid cleared, which
                            // the branch above does not do.
                            _IPClip.GangGuid.SetToNull();
                            updateAssetItem(_IPClip, !_fromSynchroDB);

                            Thread.Sleep(1000);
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
        /// Clears the fill/key link for every asset sharing this asset's FillKeyGuid, then
        /// broadcasts each of their asset items as updated. If the asset fails to load, nothing
        /// happens.
        /// </summary>
        public void DeleteFillAndKeyLink(int _AssetID)
        {
            CIpRemoteDb.CIpRemoteDb cIpRemoteDb = null;
            SqlDataReader sqlDataReader = null;
            string strIDList = "";
           
            try
            {
                cIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("DeleteFillAndKeyLink", CIPClipManager.m_LogType);

                Asset _Asset = new Asset();
                _Asset.ID.Value = _AssetID;

                if (_Asset.LoadFromDB(true))
                {
                    Asset _AssetKey = new Asset();
                    _AssetKey.FillKeyGuid.Value = _Asset.FillKeyGuid.Value;
                    // The selection is driven by an Asset object on which only FillKeyGuid is
                    // assigned.
                    List<Asset> _AssetKeyList = _AssetKey.SelectFromDB<Asset>(false);

                    if (_AssetKeyList != null && _AssetKeyList.Count > 0)
                    {
                        // Rights on every linked asset are checked before any change. One refusal
                        // shows a message and returns with nothing modified.
                        for (int i = 0; i < _AssetKeyList.Count; i++)
                        {
                            if (!CUserManager.UserManager.CanI(ASSET.IPASSET_CHANGE_HIGHLEVEL_INFO, _AssetKeyList[i].ID.Value))
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_ASSOCIATE_FILLKEY_ERROR_NOT_ALLOWED_UPDATECLIP").Replace("%1", _AssetKeyList[i].Name.Value), JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        for (int i = 0; i < _AssetKeyList.Count; i++)
                        {
                            // The guid, ID and position of the link are nulled, and each is
                            // flagged WasChanged along with ID before the asset is saved. The
                            // assets are saved one by one.
                            _AssetKeyList[i].ID.WasChanged = true;
                            _AssetKeyList[i].FillKeyGuid.SetToNull();
                            _AssetKeyList[i].FillKeyGuid.WasChanged = true;
                            _AssetKeyList[i].FillKeyID.SetToNull();
                            _AssetKeyList[i].FillKeyID.WasChanged = true;
                            _AssetKeyList[i].FillKeyPos.SetToNull();
                            _AssetKeyList[i].FillKeyPos.WasChanged = true;
                            _AssetKeyList[i].SaveIntoDB(true);
                            // Collects saved IDs with a trailing comma, for example "12,15,",
                            // which is trimmed to "12,15" before the query.
                            strIDList = strIDList + _AssetKeyList[i].ID.Value.ToString() + ",";
                        }

                        //Update AssetItems
                    }

                    // Stays empty when no asset matched the guid, and then no asset items are
                    // queried or broadcast.
                    if (strIDList.Length != 0)
                    {
                        strIDList = strIDList.Substring(0, strIDList.Length - 1);
                        // The IN list is built only from integer asset IDs gathered above. The
                        // query returns every asset item of the unlinked assets.
                        string sqlSelect = "SELECT AssetItem.* FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID AND Asset.ID IN (" + strIDList + ")";
                        AssetItem assetItem = new AssetItem();
                        List<AssetItem> assetItemList = new List<AssetItem>();
                        if (assetItem.SelectFromDB<AssetItem>(sqlSelect, new object[0], false, out assetItemList) == TorvoLinReturnCode.General.Default.OK)
                        {
                            foreach (AssetItem item in assetItemList)
                            {
                                // Each item is broadcast individually with its own ID, its IDLSMEx
                                // and its asset ID.
                                m_Connection.pAVSP.IpClientAssetItemNotify.BroadcastAssetItemUpdated(item.ID.Value, new IpNumOpDB(), item.GetIDLSMEx(), item.AssetID.Value);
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
                // Cleanup errors are logged separately so they cannot mask an exception already
                // logged by the catch above.
                try
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }

                    if (cIpRemoteDb != null)
                    {
                        cIpRemoteDb.Destroy();
                        cIpRemoteDb = null;
                    }

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }


        /// <summary>
		/// method to refresh IPClipManager language
		/// </summary>
		public static void ChangeLanguage()
		{
			try
			{
				// Any failure is logged and not rethrown to the caller.
				TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.ChangeLanguage();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}

        #region ExecutePostProcess

        private static string m_LastTapeID = "";
        /// <summary>
        /// Runs an endless worker loop that ends only by thread abort. On each pass it removes at
        /// most one due operation from s_PostProcessOperations and runs its steps in a fixed order:
        /// archive, nearline copy, hard restore, LSM restores from arXtRestore, then gigabit copy.
        /// After a pass that found nothing, it waits up to 5 s for the enqueue signal. After a pass
        /// that handled an operation, it rescans at once.
        /// </summary>
        private void DoExcecutePostProcess()
        {
            COperationClipLsm _cOperationClip = null;
            try
            {
                while (true)
                {
                    #region thread execution loop


                    try
                    {
                        // The byte counter changes on every pass and wraps from 255 back to 0.
                        if (s_ThreadExcecutePostProcessCounter < 255)
                            s_ThreadExcecutePostProcessCounter++;
                        else
                            s_ThreadExcecutePostProcessCounter = 0;

                        // Reset on every pass, because the wait below is taken only when this pass
                        // found no operation.
                        _cOperationClip = null;

                        lock(s_PostProcessOperations)
                        {
                            if (s_PostProcessOperations.Count > 0)
                            {
                                for (int i = 0; i < s_PostProcessOperations.Count; i++)
                                {
                                    // An operation is due when its time has passed. One scheduled
                                    // more than 30 minutes ahead is also taken at once: due in 10
                                    // minutes it stays queued, due in 45 minutes it runs now. The
                                    // first due entry in list order wins.
                                    if (s_PostProcessOperations[i].DateTimeToExcecutePostProcess <= DateTime.Now ||
                                       (s_PostProcessOperations[i].DateTimeToExcecutePostProcess - DateTime.Now).TotalMinutes > 30)
                                    {
                                        _cOperationClip = s_PostProcessOperations[i];
                                        // The entry is removed under the lock before it is
                                        // processed. If a step throws, the operation is logged and
                                        // dropped, not retried.
                                        s_PostProcessOperations.RemoveAt(i);
                                        break;
                                    } 
                                }
                            }
                        }

                        if (_cOperationClip != null)
                        {
                            #region Archive
                            // Archive targets run as the authenticated user when there is one.
                            // Otherwise they run as the owner returned by GetClipProprioUserID.
                            if (_cOperationClip.IPClipIDForPostProcess > 0 && _cOperationClip.arTargetIdToCreateIn != null)
                            {
                                int iUserId = -1;
                                if (CUserManager.UserManager.IsUserAuthentified)
                                    iUserId = CUserManager.UserManager.UserID;
                                else
                                    iUserId = GetClipProprioUserID(_cOperationClip.IPClipIDForPostProcess);
                                for (int i = 0; i < _cOperationClip.arTargetIdToCreateIn.Length; i++)
                                {
                                    // A target of -1 goes to ArchiveDefault only while
                                    // SendToDefArchiveProcessed is false. Every other target goes
                                    // through ArchiveAssetItem.
                                    if (_cOperationClip.arTargetIdToCreateIn[i] == -1 && !_cOperationClip.SendToDefArchiveProcessed)
                                    {
                                        CXFileManager.XFileManager.ArchiveDefault(false, _cOperationClip.IPClipIDForPostProcess);
                                    }
                                    else
                                    {
                                        // When the matrix form exists, the archive call goes
                                        // through StaticMatrixFunction.DoInvoke with the
                                        // delegateArchiveAsset signature and the form. Otherwise
                                        // it is called directly.
                                        if (StaticMatrixFunction.FormMatrix != null)
                                            StaticMatrixFunction.DoInvoke(new delegateArchiveAsset(CXFileManager.XFileManager.ArchiveAssetItem), _cOperationClip.arTargetIdToCreateIn[i], iUserId, StaticMatrixFunction.FormMatrix, true, true, new int[] { _cOperationClip.IPClipIDForPostProcess });
                                        else
                                            CXFileManager.XFileManager.ArchiveAssetItem(_cOperationClip.arTargetIdToCreateIn[i], iUserId, StaticMatrixFunction.FormMatrix, true, true, _cOperationClip.IPClipIDForPostProcess);
                                    }

                                }
                            }
                            #endregion Archive

                            #region Makenearline
                            if (_cOperationClip.IPClipIDForPostProcess > 0 && _cOperationClip.arNearlineIdToCreateIn != null)
                            {
                                for (int i = 0; i < _cOperationClip.arNearlineIdToCreateIn.Length; i++)
                                {
                                    int iNearlineID = (int)_cOperationClip.arNearlineIdToCreateIn[i];
                                    // Nearline entries of -1 are skipped.
                                    if(iNearlineID != -1)
                                        CXFileManager.XFileManager.CopyAssetItemToDirectory(iNearlineID, StaticMatrixFunction.FormMatrix, true, _cOperationClip.IPClipIDForPostProcess);
                                }
                            }
                            #endregion Make nearline

                            #region Restore Hard
                            if (_cOperationClip.IPClipIDForPostProcess > 0 && _cOperationClip.RestoreStorageSerialNum > 0)
                            {
                                // A positive ElemPlaylistIDForShortRestore selects the overload
                                // that also takes the playlist element and user. Otherwise only
                                // storage serial, page and clip are passed.
                                if (_cOperationClip.ElemPlaylistIDForShortRestore > 0)//restore with playlist association
                                    CXFileManager.XFileManager.RestoreAssetItem(_cOperationClip.ElemPlaylistIDForShortRestore,
                                                                                _cOperationClip.RestoreStorageSerialNum,
                                                                                _cOperationClip.RestoreStoragePage,
                                                                                _cOperationClip.UserID,
                                                                                _cOperationClip.IPClipIDForPostProcess);
                                else//restore without playlist association
                                    CXFileManager.XFileManager.RestoreAssetItem(_cOperationClip.RestoreStorageSerialNum,
                                                                                _cOperationClip.RestoreStoragePage,
                                                                                _cOperationClip.IPClipIDForPostProcess);
                            }
                            #endregion Restore Hard

                            #region Grass Valley //Restore Hard
                            if (_cOperationClip.IPClipIDForPostProcess > 0 && _cOperationClip.arXtRestore != null)
                            {
                                for (int i = 0; i < _cOperationClip.arXtRestore.Length; i++)
                                {
                                    SendToList.XtDestination _target = _cOperationClip.arXtRestore[i];

                                    // When a full LSM ID is provided, the restore is addressed by
                                    // LSM ID and camera. Otherwise it is addressed by page and
                                    // bank.
                                    if (_target.FullLsmIDProvided)
                                    {
                                        //Restore synchro (Grass Valley synchro only)
                                        short _LsmId = _target.LsmID;
                                        char _Camera = _target.Camera;
                                        CXFileManager.XFileManager.RestoreAssetItem(_target.LsmSerialNum, _LsmId, _Camera, _cOperationClip.IPClipIDForPostProcess);
                                    }
                                    else
                                    {
                                        //Restore mixted
                                        byte _Page = _target.Page != -1 ? (byte)_target.Page : (byte)0xFF;
                                        // A page or bank of -1 is sent as 0xFF, so Page -1 becomes
                                        // 255 and Page 3 stays 3.
                                        byte _Bank = _target.Bank != -1 ? (byte)_target.Bank : (byte)0xFF;

                                        CXFileManager.XFileManager.RestoreAssetItem(_target.LsmSerialNum, _Page, _Bank, _cOperationClip.IPClipIDForPostProcess);
                                    }
                                }
                            }
                            #endregion Grass Valley //Restore Hard

                            #region Copy to Gigabit

                            if (_cOperationClip.IPClipIDForPostProcess > 0 && _cOperationClip.arGigabitCopy != null)
                            {
                                for (int i = 0; i < _cOperationClip.arGigabitCopy.Length; i++)
                                {
                                    SendToList.XtDestination _target = _cOperationClip.arGigabitCopy[i];
                                    CXFileManager.XFileManager.CopyAssetItemToGigabit(_target.LsmSerialNum, (byte)_target.Page, (byte)_target.Bank, _cOperationClip.IPClipIDForPostProcess);
                                }
                            }

                            #endregion Copy to Gigabit


                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // Rethrowing the abort lets it end the thread. Any other exception is
                        // logged and the loop goes on.
                        throw;
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(CIPClipManager.m_LogType, ex);
                    }
                    #endregion thread execution loop


                    if (_cOperationClip == null)
                    {
                        //wait the event or 5 sec in any case (in case Enqueue "forgot" (unlikely) to call s_PostProcessOperationsMRE.Set 
                        s_PostProcessOperationsMRE.WaitOne(5000);
                        // Every pass rescans the whole list, so an operation whose Set is cleared
                        // by this Reset is still found on the next pass. Because of the 5 s wait,
                        // a future-dated operation runs up to about 5 s after its time.
                        s_PostProcessOperationsMRE.Reset();
                    }
                }
            }
            catch (ThreadAbortException)
            {
                throw;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CIPClipManager.m_LogType, ex);
            }
        }


        /// <summary>
        /// Adds under the same lock the worker uses, then signals. Since the add comes before Set,
        /// the woken worker finds the entry. Errors are logged, not thrown.
        /// </summary>
        private void EnqueuePostProcessOperation(COperationClipLsm _OperationClipLsm)
        {
            try
            {
                lock (s_PostProcessOperations)
                {
                    s_PostProcessOperations.Add(_OperationClipLsm);
                }

                s_PostProcessOperationsMRE.Set();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CIPClipManager.m_LogType, ex);
            }
        }

        #endregion ExecutePostProcess

        #region Thread/Listener DecodeAndNotifyAvsp
        private static ushort s_StatusThreadDequeueAVSPEvent = 0;		// to inform status of this thread
        private static Thread s_ThreadAVSPEvent = null;	  // thread management
        #endregion Thread/Listener DecodeAndNotifyAvsp


        public enum ErrorCircumstance : int
        {
            /// <summary>
            /// Failure = the execution has failed
            /// </summary>
            Failure = 3,
            /// <summary>
            /// Refusal = Manager refused to execute the request
            /// </summary>
            Refusal = 2,
            /// <summary>
            /// UnknownExecution = Execution seems difficult to verify
            /// </summary>
            UnknownExecution = 1
        }

        private delegate int ShowDeleteMasterAssetWindowDelegate(TORVOLINMessageBox.YesNoAllMessageInfo _messageInfo, Control _parent);
        private delegate void delegateAppendAssetToPlaylist(int _playlistID, int _clipID, bool _displayMsg);
        private delegate void delegateAppendToPlaylist(int _playlistID, int _clipID);
        private delegate void delegateArchive(int _BackupUnitID, int _userID, Control _Parent, params int[] _ClipIDs);
        /// <summary>
        /// Matches the signature of XFileManager.ArchiveAssetItem as called in the post-process
        /// loop, so that call can be passed to StaticMatrixFunction.DoInvoke.
        /// </summary>
        private delegate void delegateArchiveAsset(int _BackupUnitID, int _userID, Control _Parent, bool _FindByAsset, bool _silentMode, params int[] _ClipIDs);
        private delegate void delegateArchiveDefault(bool _VerifyUser, params int[] _ClipIDs);

        #region Static members

        private static Dictionary<string, int> s_InstanceLooker = new Dictionary<string, int>();
        private static List<CIPClipManager> s_Instances = new List<CIPClipManager>();
        private static int m_NbInstance = 0;
        private static IpdConnection.IpdConnection m_Connection = null;
        private static object s_LockOperationLists = new object();
        /// <summary>
        /// Static, so one map is shared by all CIPClipManager instances, and each operation key
        /// maps to at most one manager.
        /// </summary>
        private static Dictionary<COperationClipLsm, CIPClipManager> m_OperationClipLsmListAPI = new Dictionary<COperationClipLsm, CIPClipManager>();
        private static System.Windows.Forms.Form m_pfrm = null;

        private static frmSaveClip m_frmSaveClip = null;
        private static frmUpdateClip.frmEditClip m_frmEditClip = null;
        #endregion Static members


        private static string s_AVSPEventQueueOpInProgress = "IDLE";


        private class ThreadUpdateAfterMakeItem
        {
            public COperationClipLsm cOperationClipLsm;
            public uint idMachineSource;
            public int resultIndex;
            public IpNumOpDB numOpDB;
            public LsmSerialNum lsmSN;
            public int iPClipID;
            public bool toBeDeleted = false;
        }

        #region post process
        /// <summary>
        /// Shared between EnqueuePostProcessOperation and the worker, and always accessed under a
        /// lock on this list. Entries stay in insertion order, but the worker takes the first due
        /// entry, not the earliest scheduled one.
        /// </summary>
        private static List<COperationClipLsm> s_PostProcessOperations = new List<COperationClipLsm>();
        private static Thread s_ThreadExcecutePostProcess = null;
        /// <summary>
        /// Starts null, so it must be assigned before EnqueuePostProcessOperation or
        /// DoExcecutePostProcess uses it.
        /// </summary>
        private static ManualResetEvent s_PostProcessOperationsMRE = null;
        private static byte s_ThreadExcecutePostProcessCounter = 0;

        #endregion post process


        private static bool m_hiLoModeActivated = false;

        private static List<List<uint>> s_TicketsForFillAndKeyClip = new List<List<uint>>();

        private static List<List<IPCMAssetItem>> s_AssetItemsQueryByGroup = new List<List<IPCMAssetItem>>();

    }
}
