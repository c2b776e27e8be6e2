/*
 * Handles directory and asset-placement work for the file manager. It creates, renames, deletes
 * and rescans directories, and each disk change is announced through the m_AVSP directory command
 * object once it succeeds. Copies enter either at item level, where item IDs are turned into
 * distinct asset IDs through the database, or at asset level. The asset-level confirmation pass
 * asks the user about assets that already have a low-res item on the destination storage. It then
 * either starts a ShortBackup for a timecode sub-range or enqueues the remaining assets as one
 * ArchiveThreadParameters entry on m_ArchiveThreadParametersQueue. Overload chains fill in
 * defaults such as null timecodes, no forced items and non-silent mode before reaching the full
 * methods, and the methods that do the work log exceptions under m_LogType instead of letting them
 * reach the caller.
 */
#undef ENABLE_PROFILIN_MEASSURMENT

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using CIpRemoteDb;
using CAVSP;
using MonitoringManager;
using ErrorManager;
using ScreenManager;
using UserManager;
using JalreDor;
using IpdDataObject;
using TorbetorReturnCode = TorvoLinReturnCode.General.Default;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using IPRC = RenlaNix.CIPRemoteConstants;
using TorbetorCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;
using System.Linq;

#region project using
using Log;
using RenlaNix;
using JallaDex;
using LorviDor;
using IpdDataGridControl;
using PlayerControler;
using EdlManager;
using TimeLineObjects;
#endregion project using

namespace XFileManager
{
    public partial class CXFileManager : IMonitorable
    {
        #region Create Directory
        /// <summary>
        /// Asks the user for a name and creates that subdirectory under _ParentDirectory on disk.
        /// Other clients are told only after the creation call returns, so they never hear about a
        /// folder that failed to appear.
        /// </summary>
        public void CreateDirectory(Directory _ParentDirectory, System.Windows.Forms.Control _Parent)
        {
            try
            {
                // The parent must pass the CPing DirectoryExist probe before any dialog opens. If
                // it fails, an error is logged and the user sees nothing.
                if (RenlaNix.CPing.Ping.DirectoryExist(_ParentDirectory.FullPath.Value, true))
                {
                    frmDirectory oNewDirectory = new frmDirectory(frmDirectory.Mode.New, JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_NEW_DIRECTORY_TEXT"));

                    if (_Parent != null)
                    {
                        // With a null _Parent the dialog keeps its default position.
                        ScreenManager.ScreenManager.SetFormLocation(oNewDirectory, _Parent);
                    }
                    if (oNewDirectory.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The name is trimmed, so an empty or whitespace-only entry is refused
                        // with a logged error instead of creating anything.
                        if (oNewDirectory.DirectoryName.Trim() != "")
                        {
                            System.IO.DirectoryInfo diNewDir = new System.IO.DirectoryInfo(_ParentDirectory.FullPath);
                            string strNewDirName = oNewDirectory.DirectoryName.Trim();
                            // If CreateSubdirectory throws (bad characters, access denied,
                            // unreachable share), the catch below logs it and the broadcast is
                            // skipped.
                            diNewDir.CreateSubdirectory(strNewDirName);
                            string strSep = "";
                            // Adds a backslash only when the parent path lacks one. For example,
                            // "D:\Media" plus "News" gives "D:\Media\News", while "D:\Media\" plus
                            // "News" gives "D:\Media\News" without a doubled separator.
                            if (_ParentDirectory.FullPath.Value.EndsWith("\\") == false)
                            {
                                strSep = "\\";
                            }
                            // The broadcast is keyed by the parent's ID and StorageID and carries
                            // the new child's full path.
                            m_AVSP.IpClientDirectoryCommand.BroadcastDirectoryCreated(_ParentDirectory.ID.Value, _ParentDirectory.StorageID.Value, _ParentDirectory.FullPath + strSep + strNewDirName);
                        }
                        else
                        {
                            Log.CLog.Log.AddError(m_LogType, "CreateDirectory - empty dir name is not allowed");

                        }
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "CreateDirectory - Directory " + _ParentDirectory.FullPath.Value + " not recheable");
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Create Directory

        #region Rescan Directory
        /// <summary>
        /// Performs no scan itself. It only broadcasts a rescan request for the directory's ID and
        /// StorageID, with the two flags sent as bytes.
        /// </summary>
        public void RescanDirectory(Directory _Directory, bool _WithSubDirectory, bool _FullRescan)
        {
            byte bWithSub = 0;
            byte bFullRescan = 0;

            try
            {
                // Each flag becomes 0xFF when true and stays 0x00 when false. For example,
                // _WithSubDirectory true and _FullRescan false broadcast 0xFF and 0x00.
                if (_WithSubDirectory == true)
                {
                    bWithSub = 0xFF;
                }
                if (_FullRescan == true)
                {
                    bFullRescan = 0xFF;
                }
                m_AVSP.IpClientDirectoryCommand.BroadcastRescanDirectory(_Directory.ID.Value, _Directory.StorageID.Value, bWithSub, bFullRescan);
            }
            catch (Exception oEx)
            {
                Log.CLog.Log.AddException(m_LogType, oEx);
            }
        }
        #endregion Rescan Directory

        #region StopRescan Directory
        /// <summary>
        /// Counterpart of RescanDirectory, addressed by the same directory ID and StorageID pair.
        /// </summary>
        public void StopRescanDirectory(Directory _Directory)
        {
            try
            {
                m_AVSP.IpClientDirectoryCommand.BroadcastStopRescanDirectory(_Directory.ID.Value, _Directory.StorageID.Value);
            }
            catch (Exception oEx)
            {
                Log.CLog.Log.AddException(m_LogType, oEx);
            }
        }
        #endregion StopRescan Directory

        #region Rename Directory
        /// <summary>
        /// Renames a directory in place under its current parent. The dialog opens prefilled with
        /// the current name.
        /// </summary>
        public void RenameDirectory(Directory _Directory, System.Windows.Forms.Control _Parent)
        {
            try
            {
                if (RenlaNix.CPing.Ping.DirectoryExist(_Directory.FullPath.Value, true))
                {
                    frmDirectory oNewDirectory = new frmDirectory(frmDirectory.Mode.New, _Directory.Name);

                    if (_Parent != null)
                    {
                        ScreenManager.ScreenManager.SetFormLocation(oNewDirectory, _Parent);
                    }
                    if (oNewDirectory.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        if (oNewDirectory.DirectoryName.Trim() != "")
                        {
                            System.IO.DirectoryInfo diNewDir = new System.IO.DirectoryInfo(_Directory.FullPath);

                            string strSep = "";

                            // The new path is built from the parent's full path rather than from
                            // the directory's own path. For example, parent "D:\Clips" and name
                            // "Final" give "D:\Clips\Final".
                            if (_Directory.Parent.FullPath.Value.EndsWith("\\") == false)
                            {
                                strSep = "\\";
                            }
                            string strNewFullPathDir = _Directory.Parent.FullPath.Value + strSep + oNewDirectory.DirectoryName.Trim();
                            // MoveTo throws when the target already exists or the source has gone.
                            // In that case the catch logs the error and no update is broadcast.
                            diNewDir.MoveTo(strNewFullPathDir);
                            string strSourceDir = _Directory.FullPath.Value;
                            // Removes a trailing separator from the old path so that both paths in
                            // the broadcast share one form. For example, "D:\Clips\Old\" becomes
                            // "D:\Clips\Old", matching the separator-free new path.
                            if (strSourceDir.EndsWith("\\"))
                                strSourceDir = strSourceDir.Substring(0, strSourceDir.Length - 1);
                            m_AVSP.IpClientDirectoryCommand.BroadcastDirectoryUpdated(_Directory.ID.Value, _Directory.StorageID.Value, strSourceDir, strNewFullPathDir);
                        }
                        else
                        {
                            Log.CLog.Log.AddError(m_LogType, "RenameDirectory - empty dir name is not allowed");
                        }
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "RenameDirectory - Directory " + _Directory.FullPath.Value + " not recheable");
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Rename Directory

        #region Delete Directory
        /// <summary>
        /// The confirmation prompt comes before the reachability probe. Answering No returns
        /// without touching disk or logging anything.
        /// </summary>
        public void DeleteDirectory(Directory _Directory, System.Windows.Forms.Control _Parent)
        {
            try
            {
                if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(_Parent,
                            JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_DELETE_DIRECTORY"),
                            JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_DELETE_DIRECTORY_TITLE"),
                            System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (RenlaNix.CPing.Ping.DirectoryExist(_Directory.FullPath.Value, true))
                    {
                        // This is a recursive delete, so all files and subfolders go too. If it
                        // throws partway, some content may already be gone, but no deletion is
                        // broadcast.
                        System.IO.Directory.Delete(_Directory.FullPath.Value, true);
                        // Unlike the rename broadcast, the path is sent as stored, including any
                        // trailing separator.
                        m_AVSP.IpClientDirectoryCommand.BroadcastDirectoryDeleted(_Directory.ID.Value, _Directory.StorageID.Value, _Directory.FullPath.Value);
                    }
                    else
                    {
                        Log.CLog.Log.AddError(m_LogType, "DeleteDirectory - Directory " + _Directory.FullPath.Value + " not recheable");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Delete Directory

        #region CopyAsset
        /// <summary>
        /// The CopyAssetToDirectory overloads form a chain: no timecodes, then no forced item IDs,
        /// then silent mode off. Each step adds one default until the full method below runs.
        /// </summary>
        public void CopyAssetToDirectory(int _DirectoryID, System.Windows.Forms.Control _Parent, params int[] _AssetIDs)
        {
            CopyAssetToDirectory(_DirectoryID, _Parent, null, null, _AssetIDs);
        }

        public void CopyAssetToDirectory(int _DirectoryID, System.Windows.Forms.Control _Parent, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetIDs)
        {
            CopyAssetToDirectory(_DirectoryID, _Parent, _tcIn, _tcOut, null, _AssetIDs);
        }

        public void CopyAssetToDirectory(int _DirectoryID, System.Windows.Forms.Control _Parent, TimeCode _tcIn, TimeCode _tcOut, int[] _ForcedAssetItemIDs, params int[] _AssetIDs)
        {
            CopyAssetToDirectory(_DirectoryID, _Parent, _tcIn, _tcOut, _ForcedAssetItemIDs, false, _AssetIDs);
        }

        /// <summary>
        /// Queues an archive copy of whole assets or a timecode range into a directory. No dialog
        /// is shown and nothing already on the destination is checked; the WithMessage variant does
        /// those checks first.
        /// </summary>
        public void CopyAssetToDirectory(int _DirectoryID, System.Windows.Forms.Control _Parent, TimeCode _tcIn, TimeCode _tcOut, int[] _ForcedAssetItemIDs, bool _silentMode, params int[] _AssetIDs)
        {
            try
            {
                // Null arrays are written as "null", and otherwise the IDs are joined with
                // hyphens. For example, assets 4, 9 and 11 log as "4-9-11".
                Log.CLog.Log.AddLog(m_LogType, string.Format("CopyAssetToDirectory -  _DirectoryID = {0}, _tcIn = {1}, _tcOut = {2},_ForcedAssetItemIDs = {3}, _AssetIDs = {4}",
                                                                                                    _DirectoryID,
                                                                                                    _tcIn,
                                                                                                    _tcOut,
                                                                                                    _ForcedAssetItemIDs == null ? "null" :
                                                                                                            String.Join("-", _ForcedAssetItemIDs.Select(ai => ai.ToString()).ToArray()),
                                                                                                    _AssetIDs == null ? "null" :
                                                                                                            String.Join("-", _AssetIDs.Select(ai => ai.ToString()).ToArray())));

                // A UserID of -1 skips the permission check entirely. Any other user needs WRITE
                // on the target directory, or an error is shown against _Parent and nothing is
                // queued.
                if (CUserManager.UserManager.UserID != -1)
                {
                    if (CUserManager.UserManager.CanI(DIRECTORYOp.WRITE, _DirectoryID) == false)
                    {
                        CErrorManager.ErrorManager.AddError(_Parent, "GENERAL_ERROR_NOTALLOWEDTOWRITEONNEARLINE");
                        return;
                    }
                }
                // An empty asset list queues nothing and raises no error.
                if (_AssetIDs.Length > 0)
                {
                    // Taking the queue's lock around both the enqueue and the event Set keeps
                    // concurrent callers from interleaving. It also means any waiter on the event
                    // sees the item once it is signalled.
                    lock (m_ArchiveThreadParametersQueue)
                    {
                        // The current UserID is captured into the parameters at enqueue time,
                        // together with the parent control, timecodes, silent flag and forced item
                        // IDs.
                        m_ArchiveThreadParametersQueue.Enqueue(new ArchiveThreadParameters(ArchiveThreadParameters.DestinationTypes.Directory, _DirectoryID, CUserManager.UserManager.UserID, _Parent, _tcIn, _tcOut, _silentMode, _AssetIDs, _ForcedAssetItemIDs));
                        // A ManualResetEvent stays signalled until something resets it, so several
                        // enqueues before a reset still leave it set.
                        m_ArchiveThreadParametersManualResetEvent.Set();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion CopyAsset

        #region CopyAssetWithMessage

        /// <summary>
        /// The WithMessage overloads build the same chain of defaults as CopyAssetToDirectory: null
        /// timecodes, no forced items, then silent mode off.
        /// </summary>
        public void CopyAssetToDirectoryWithMessage(int _DirectoryID, System.Windows.Forms.Control _Parent, params int[] _AssetIDs)
        {
            CopyAssetToDirectoryWithMessage(_DirectoryID, _Parent, null, null, _AssetIDs);
        }

        public void CopyAssetToDirectoryWithMessage(int _DirectoryID, System.Windows.Forms.Control _Parent, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetIDs)
        {
            CopyAssetToDirectoryWithMessage(_DirectoryID, _Parent, _tcIn, _tcOut, null, _AssetIDs);
        }

        public void CopyAssetToDirectoryWithMessage(int _DirectoryID, System.Windows.Forms.Control _Parent, TimeCode _tcIn, TimeCode _tcOut, int[] _ForcedAssetItemIDs, params int[] _AssetIDs)
        {
            CopyAssetToDirectoryWithMessage(_DirectoryID, _Parent, _tcIn, _tcOut, _ForcedAssetItemIDs, false, _AssetIDs);
        }

        /// <summary>
        /// Runs a per-asset confirmation pass before queuing. For example, take assets A, B and C
        /// with no timecodes, where A and B already have low-res items on the destination storage.
        /// The user answers NoToAll for A, so B is skipped without a prompt, and only C goes to
        /// CopyAssetToDirectory.
        /// </summary>
        public void CopyAssetToDirectoryWithMessage(int _DirectoryID, System.Windows.Forms.Control _Parent, TimeCode _tcIn, TimeCode _tcOut, int[] _ForcedAssetItemIDs, bool _silentMode, params int[] _AssetIDs)
        {
            try
            {
                int iDirectoryId = _DirectoryID;
                List<int> lstAssetIds = new List<int>();

                // The destination Directory is found only to get its StorageID. If the ID is not
                // in the tree, an internal error is reported and nothing is copied.
                Directory destDir = SdtiNetworkClient.Instance.DirectoryTree.Find(iDirectoryId);// use to find nas dir
                if (destDir != null)
                {
                    // A single message object is shared across the whole loop, so a YesToAll or
                    // NoToAll answer is still in its DialogResult when later assets are checked.
                    TORVOLINMessageBox.YesNoAllMessageInfo yesNoAllMessage = new TORVOLINMessageBox.YesNoAllMessageInfo(string.Empty);
                    yesNoAllMessage.DialogResult = TORVOLINMessageBox.YesNoAllResult.None;

                    List<AssetItem> lstAssetItems = null;

                    foreach (int assetId in _AssetIDs)
                    {
                        bool bAssetExist = false;
                        bool bSubmitDialog = false;
                        bool bYesToMessage = false;
                        bool bBoundaryChanged;

                        lstAssetItems = null;
                        // A failed lookup leaves the list null, so the asset counts as not present
                        // on the destination and is copied without asking.
                        if (!Asset.GetAssetItemFromAsset(assetId, RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.LowRes, out lstAssetItems))
                        {
                            lstAssetItems = null;
                        }
                        // If the boundary check itself fails, the asset is treated as unchanged
                        // and goes to the whole-asset copy path.
                        if (HaveBoudariesChanged(assetId, _tcIn, _tcOut, out bBoundaryChanged) == false)
                        {
                            bBoundaryChanged = false;
                        }

                        if (lstAssetItems != null && lstAssetItems.Count > 0)
                        {
                            foreach (var assetItem in lstAssetItems)
                            {
                                // Only the storage is compared, not the directory. A low-res item
                                // anywhere on the destination's storage counts as "already there".
                                if (assetItem.StorageID.Value == destDir.StorageID.Value)
                                {
                                    bAssetExist = true;
                                    // in silent mode, skip the message and copy anyway
                                    if (_silentMode)
                                    {
                                        // In silent mode an existing copy counts as confirmed and
                                        // no dialog is built.
                                        bYesToMessage = true;
                                        break;
                                    }

                                    // Once a to-all answer exists, no further dialog is shown. The
                                    // stored answer decides the outcome below: YesToAll copies and
                                    // NoToAll skips.
                                    if (yesNoAllMessage.DialogResult == TORVOLINMessageBox.YesNoAllResult.YesToAll || yesNoAllMessage.DialogResult == TORVOLINMessageBox.YesNoAllResult.NoToAll)
                                        break;

                                    // The PART message is used when a sub-range was requested, so
                                    // the user is told that only part of the asset would be
                                    // copied.
                                    if (bBoundaryChanged)
                                    {
                                        yesNoAllMessage.Message = JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_FILE_ALREADY_ON_NEARLINE_STORAGE_PART", assetItem.Name.Value);
                                    }
                                    else
                                    {
                                        yesNoAllMessage.Message = JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_FILE_ALREADY_ON_NEARLINE_STORAGE", assetItem.Name.Value);
                                    }
                                    bSubmitDialog = true;

                                    break;
                                }
                            }
                            if (bAssetExist)
                            {
                                if (bSubmitDialog)
                                {
                                    TORVOLINMessageBox.MessageBoxYesNoAll mb = new TORVOLINMessageBox.MessageBoxYesNoAll(yesNoAllMessage, JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_FILE_ALREADY_ON_NEARLINE_STORAGE_TITLE"));
                                    // The dialog is shown through StaticMatrixFunction.DoInvoke
                                    // with _Parent rather than called directly. The user's choice
                                    // ends up in yesNoAllMessage.DialogResult.
                                    RenlaNix.StaticMatrixFunction.DoInvoke(new DelegateShowDialogWithParent(mb.ShowDialog), _Parent);
                                }
                                // A plain Yes confirms only this asset. Because the early break
                                // above reacts only to the to-all answers, the next matching asset
                                // prompts again.
                                if (yesNoAllMessage.DialogResult == TORVOLINMessageBox.YesNoAllResult.Yes || yesNoAllMessage.DialogResult == TORVOLINMessageBox.YesNoAllResult.YesToAll)
                                {
                                    bYesToMessage = true;
                                }
                            }
                        }

                        // Proceeds when the asset is absent from the destination storage or the
                        // user confirmed. A No, NoToAll or closed dialog skips the asset.
                        if (!bAssetExist || bYesToMessage)
                        {

                            // A changed range starts ShortBackup at once, one asset at a time,
                            // using the first item returned for LowRes_Or_All_VideoAudio. An asset
                            // with no such item is skipped without a message.
                            if (bBoundaryChanged)
                            {
                                List<AssetItem> lstCutAssetItems;
                                if (Asset.GetAssetItemFromAsset(assetId, IPRC.AssetItemTypeModeFilter.LowRes_Or_All_VideoAudio, out lstCutAssetItems) && lstCutAssetItems != null && lstCutAssetItems.Count > 0)
                                {
                                    ShortBackup(assetId, lstCutAssetItems[0].ID.Value, iDirectoryId, _tcIn, _tcOut);
                                }
                            }
                            else
                                lstAssetIds.Add(assetId);
                        }
                    }
                    // Assets kept for the batch have either no timecodes or timecodes equal to
                    // their stored bounds, so they are queued together with null timecodes as full
                    // copies. Silent mode and forced items are passed along.
                    if (lstAssetIds != null && lstAssetIds.Count > 0)
                        CopyAssetToDirectory(iDirectoryId, _Parent, null, null, _ForcedAssetItemIDs, _silentMode, lstAssetIds.ToArray());
                }
                else
                    CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_INTERNALERROR");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns true when the comparison could be made and sets _changed when the requested
        /// range differs from the asset's stored TCIn/TCOut. For example, a stored range of
        /// 00:00:00:00–00:10:00:00 with a request of 00:02:00:00–00:05:00:00 gives true with
        /// _changed true.
        /// </summary>
        public bool HaveBoudariesChanged(int _assetID, TimeCode _tcIn, TimeCode _tcOut, out bool _changed)
        {
            bool bRet = false;
            _changed = false;
            try
            {
                // If either timecode is null or IsNull, no range was requested. The result is
                // success with _changed false and no database access.
                if (_tcIn != null && !_tcIn.IsNull && _tcOut != null && !_tcOut.IsNull)
                {
                    Asset tmpAsset = new Asset();
                    tmpAsset.ID.Value = _assetID;
                    // If the asset cannot be loaded, the method returns false with _changed false.
                    // The callers in this file then fall back to treating the asset as unchanged.
                    if (tmpAsset.LoadFromDB(false))
                    {
                        if (tmpAsset.TCIn.Value == _tcIn && tmpAsset.TCOut.Value == _tcOut)
                        {
                            _changed = false;
                        }
                        else
                            _changed = true;
                        bRet = true;
                    }
                }
                else
                {
                    _changed = false;
                    bRet = true;
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                // An exception also yields false, and _changed keeps whatever value it had when
                // the exception was thrown.
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Checks a list of assets against one range and stops at the first failure (returns false)
        /// or the first changed asset (returns true with _changed true). _changed reflects the last
        /// asset checked. An empty list returns true with _changed false.
        /// </summary>
        public bool HaveBoudariesChanged(List<int> _assetIDs, TimeCode _tcIn, TimeCode _tcOut, out bool _changed)
        {
            bool bRet = false;
            _changed = false;
            try
            {
                bRet = true;
                foreach (var item in _assetIDs)
                {
                    if (!HaveBoudariesChanged(item, _tcIn, _tcOut, out _changed))
                    {
                        bRet = false;
                        break;
                    }
                    else if (_changed)
                        break;
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                bRet = false;
            }
            return bRet;
        }

        #region MyRegion
        /// <summary>
        /// The item-level overloads fill in null timecodes, no forced items and silent mode off, in
        /// whichever order their parameter lists need, before reaching the full method.
        /// </summary>
        public void CopyAssetItemToDirectory(int _DirectoryID, System.Windows.Forms.Control _Parent, bool _silentMode, params int[] _AssetItemIDs)
        {
            CopyAssetItemToDirectory(_DirectoryID, _Parent, null, null, _silentMode, _AssetItemIDs);
        }

        public void CopyAssetItemToDirectory(int _DirectoryID, System.Windows.Forms.Control _Parent, params int[] _AssetItemIDs)
        {
            CopyAssetItemToDirectory(_DirectoryID, _Parent, null, null, _AssetItemIDs);
        }

        public void CopyAssetItemToDirectory(int _DirectoryID, System.Windows.Forms.Control _Parent, TimeCode _tcIn, TimeCode _tcOut, bool _silentMode, params int[] _AssetItemIDs)
        {
            CopyAssetItemToDirectory(_DirectoryID, _Parent, _tcIn, _tcOut, null, _silentMode, _AssetItemIDs);
        }

        public void CopyAssetItemToDirectory(int _DirectoryID, System.Windows.Forms.Control _Parent, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetItemIDs)
        {
            CopyAssetItemToDirectory(_DirectoryID, _Parent, _tcIn, _tcOut, null, false, _AssetItemIDs);
        }

        /// <summary>
        /// Converts asset item IDs into the distinct asset IDs that own them and hands those to the
        /// asset-level confirmation pass. The copy therefore always works on whole assets,
        /// optionally limited by the timecodes.
        /// </summary>
        public void CopyAssetItemToDirectory(int _DirectoryID, System.Windows.Forms.Control _Parent, TimeCode _tcIn, TimeCode _tcOut, int[] _ForcedAssetItemIDs, bool _silentMode, params int[] _AssetItemIDs)
        {
            CIpRemoteDb.CIpRemoteDb oDb = null;
            SqlDataReader SqlReader = null;

            string strSelect = "";

            try
            {
                // An empty item list does nothing and opens no database connection.
                if (_AssetItemIDs.Length > 0)
                {
                    oDb = new CIpRemoteDb.CIpRemoteDb("CopyAssetItemToDirectory", m_LogType);

                    List<int> lstAssetIds = new List<int>();
                    // Builds the IN list by string concatenation of the integer IDs. For example,
                    // items 12, 15 and 12 give "SELECT Distinct AssetID FROM AssetItem WHERE ID
                    // IN(12,15,12)", and DISTINCT collapses items that share an asset.
                    strSelect = "SELECT Distinct AssetID FROM AssetItem WHERE ID IN(";
                    for (int i = 0; i < _AssetItemIDs.Length; i++)
                    {
                        strSelect += _AssetItemIDs[i] + ",";
                    }
                    // Drops the comma left after the last ID before closing the parenthesis. This
                    // is safe here only because the Length check guarantees at least one ID.
                    strSelect = strSelect.Remove(strSelect.Length - 1, 1) + ")";

                    // If the select does not return OK, the list stays empty and nothing is
                    // forwarded or reported.
                    if (m_IpRemoteDb.Select(ref SqlReader, strSelect) == TorbetorReturnCode.OK)
                    {
                        while (SqlReader.Read())
                        {
                            lstAssetIds.Add(SqlReader.GetInt32(0));
                        }
                        SqlReader.Close();
                        SqlReader = null;
                    }

                    if (lstAssetIds.Count > 0)
                        CopyAssetToDirectoryWithMessage(_DirectoryID, _Parent, _tcIn, _tcOut, _ForcedAssetItemIDs, _silentMode, lstAssetIds.ToArray());
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The cleanup has its own try, so a failure while closing the reader or destroying
                // oDb is logged instead of escaping the finally block.
                try
                {
                    if (SqlReader != null)
                    {
                        SqlReader.Close();
                        SqlReader = null;
                    }

                    if (oDb != null)
                    {
                        oDb.Destroy();
                        oDb = null;
                    }
                }
                catch (Exception oEx)
                {
                    Log.CLog.Log.AddException(m_LogType, oEx);
                }
            }
        }
        #endregion
        #region CopyAssetWithMessage items
        /// <summary>
        /// These overloads default to null timecodes and no forced items. None of them takes a
        /// silent flag, so the user is always asked about existing copies.
        /// </summary>
        public void CopyAssetItemToDirectoryWithMessage(int _DirectoryID, System.Windows.Forms.Control _Parent, params int[] _AssetItemIDs)
        {
            CopyAssetItemToDirectoryWithMessage(_DirectoryID, _Parent, null, null, _AssetItemIDs);
        }

        public void CopyAssetItemToDirectoryWithMessage(int _DirectoryID, System.Windows.Forms.Control _Parent, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetItemIDs)
        {
            CopyAssetItemToDirectoryWithMessage(_DirectoryID, _Parent, _tcIn, _tcOut, null, _AssetItemIDs);
        }

        /// <summary>
        /// Applies the same existing-copy confirmation as the asset-level method but per asset
        /// item. A confirmed item is then passed on with the silent flag set, so the asset-level
        /// pass does not ask the same question again.
        /// </summary>
        public void CopyAssetItemToDirectoryWithMessage(int _DirectoryID, System.Windows.Forms.Control _Parent, TimeCode _tcIn, TimeCode _tcOut, int[] _ForcedAssetItemIDs, params int[] _AssetItemIDs)
        {
            try
            {
                int iDirectoryId = _DirectoryID;
                List<int> chosenAssetId = new List<int>();
                bool bYesToMessage = false;
                bool bAnyConfirmed = false;

                Directory destDir = SdtiNetworkClient.Instance.DirectoryTree.Find(iDirectoryId);// use to find nas dir
                if (destDir != null)
                {
                    TORVOLINMessageBox.YesNoAllMessageInfo yesNoAllMessage = new TORVOLINMessageBox.YesNoAllMessageInfo(string.Empty);
                    yesNoAllMessage.DialogResult = TORVOLINMessageBox.YesNoAllResult.None;
                    foreach (int choosenAssetItemID in _AssetItemIDs)
                    {
                        bool bAssetExist = false;

                        // Reset for each item so that a Yes on one item does not carry over to the
                        // next. The shared dialog result still carries YesToAll and NoToAll.
                        bYesToMessage = false;

                        bool bSubmitDialog = false;

                        bool bBoundaryChanged;

                        List<AssetItem> lstAssetItem = null;

                        AssetItem choosenAssetItem = new AssetItem();
                        choosenAssetItem.ID.Value = choosenAssetItemID;
                        // If the item cannot be loaded, lstAssetItem stays null and the item is
                        // treated as not present on the destination.
                        if (choosenAssetItem.LoadFromDB(false))
                        {
                            if (!Asset.GetAssetItemFromAsset(choosenAssetItem.AssetID.Value, RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.LowRes, out lstAssetItem))
                                lstAssetItem = null;
                        }
                        if (HaveBoudariesChanged(choosenAssetItem.AssetID.Value, _tcIn, _tcOut, out bBoundaryChanged) == false)
                        {
                            bBoundaryChanged = false;
                        }


                        if (lstAssetItem != null && lstAssetItem.Count > 0)
                        {
                            foreach (var assetItem in lstAssetItem)
                            {
                                // As in the asset-level method, only the storage is compared, so a
                                // low-res item of the same asset anywhere on that storage triggers
                                // the question.
                                if (assetItem.StorageID.Value == destDir.StorageID.Value)
                                {
                                    bAssetExist = true;

                                    if (yesNoAllMessage.DialogResult == TORVOLINMessageBox.YesNoAllResult.YesToAll || yesNoAllMessage.DialogResult == TORVOLINMessageBox.YesNoAllResult.NoToAll)
                                        break;

                                    if (bBoundaryChanged)
                                    {
                                        yesNoAllMessage.Message = JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_FILE_ALREADY_ON_NEARLINE_STORAGE_PART", assetItem.Name.Value);
                                    }
                                    else
                                    {
                                        yesNoAllMessage.Message = JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_FILE_ALREADY_ON_NEARLINE_STORAGE", assetItem.Name.Value);
                                    }
                                    bSubmitDialog = true;

                                    break;
                                }
                            }
                            if (bAssetExist)
                            {
                                if (bSubmitDialog)
                                {
                                    TORVOLINMessageBox.MessageBoxYesNoAll mb = new TORVOLINMessageBox.MessageBoxYesNoAll(yesNoAllMessage, JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_FILE_ALREADY_ON_NEARLINE_STORAGE_TITLE"));
                                    // Here the dialog is shown directly, modal to _Parent, instead
                                    // of through DoInvoke.
                                    mb.ShowDialog(_Parent);
                                }
                                if (yesNoAllMessage.DialogResult == TORVOLINMessageBox.YesNoAllResult.Yes || yesNoAllMessage.DialogResult == TORVOLINMessageBox.YesNoAllResult.YesToAll)
                                {
                                    bYesToMessage = true;
                                }


                            }
                        }
                        if (!bAssetExist || bYesToMessage)
                        {
                            if (bBoundaryChanged)
                            {
                                // With a changed range, the chosen item itself is the source of
                                // the ShortBackup, instead of the first item of the asset.
                                ShortBackup(choosenAssetItem.AssetID.Value, choosenAssetItem.ID.Value, iDirectoryId, _tcIn, _tcOut);
                            }
                            else
                            {
                                chosenAssetId.Add(choosenAssetItemID);
                                // Records whether any kept item was confirmed over an existing
                                // copy. Items that were simply absent do not set it.
                                bAnyConfirmed |= bYesToMessage;
                            }
                        }
                    }
                    // The collected IDs are item IDs, and bAnyConfirmed goes in as the silent
                    // flag. For example, item 7 already on the storage (answered Yes) plus item 9
                    // not on it gives silent true, so the asset-level pass copies item 7's asset
                    // without prompting again.
                    if (chosenAssetId != null && chosenAssetId.Count > 0)
                        CopyAssetItemToDirectory(iDirectoryId, _Parent, null, null, _ForcedAssetItemIDs, bAnyConfirmed, chosenAssetId.ToArray());
                }
                else
                    CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_INTERNALERROR");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #endregion CopyAsset

        #region MoveAsset

        public void MoveAssetToDirectory(int _DirectoryID, System.Windows.Forms.Control _Parent, params int[] _AssetIDs)
        {
        }
        public void MoveAssetItemToDirectory(int _DirectoryID, System.Windows.Forms.Control _Parent, params int[] _AssetItemIDs)
        {
        }
        #endregion MoveAsset

        #region RestoreAsset
        /// <summary>
        /// Returns true when at least one of the assets has an online FILE item in the mode of the
        /// network storage that owns the SDTI storage with the given serial number.
        /// </summary>
        public bool CanWeRestoreAsset(int _DestinationSerialNum, params int[] _AssetIDs)
        {
            CIpRemoteDb.CIpRemoteDb oDb = null;
            SqlDataReader SqlReader = null;

            string strSelect = "";
            object objVal = null;

            bool bRet = false;
            IPRC.Mode eMode = 0;

            List<int> lstAssetItemIds = new List<int>();

            try
            {
                oDb = new CIpRemoteDb.CIpRemoteDb("CopyAssetToDirectory", m_LogType);

                // The subquery picks the network storage that owns the SDTI storage with this
                // serial number, and the outer query reads that network storage's Mode.
                strSelect = "SELECT Mode FROM NetworkStorage WHERE ID =(SELECT NetworkID FROM Storage WHERE Type=@1 AND SerialNumber=@2)";

                if (oDb.Scalar(ref objVal, strSelect, (byte)IPRC.StorageType.SDTI, _DestinationSerialNum) == TorbetorReturnCode.OK)
                {
                    // Only a byte result is accepted as the mode. If nothing is found, or the
                    // value has another type, eMode stays 0 and the item search below uses mode 0.
                    if (objVal != null && objVal != System.DBNull.Value && objVal is byte)
                    {
                        eMode = (IPRC.Mode)(byte)objVal;
                    }
                }
                for (int Cpt1 = 0; Cpt1 < _AssetIDs.Length; Cpt1++)
                {
                    strSelect = "SELECT TOP 1 ID FROM AssetItem WHERE Online=@1 AND Type=@2 AND AssetID=@3 AND Mode=@4";

                    // Takes the first online FILE item of the asset in that mode, if there is one.
                    if (oDb.Scalar(ref objVal, strSelect, (byte)RenlaNix.CIPRemoteConstants.Online.TRUE, (byte)RenlaNix.CIPRemoteConstants.Type.FILE, _AssetIDs[Cpt1], (byte)eMode) == TorbetorReturnCode.OK)
                    {
                        // An asset with no matching item reports NOFILETORESTORE once for that
                        // asset. When the query itself fails, nothing is reported for that asset.
                        if (objVal != null && objVal != System.DBNull.Value && objVal is int)
                        {
                            lstAssetItemIds.Add((int)objVal);
                        }
                        else
                            CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_NOFILETORESTORE");
                    }
                }

                // One restorable asset is enough. For example, if 1 of 3 assets has an item, two
                // errors are reported and the method still returns true.
                if (lstAssetItemIds.Count > 0)
                {
                    bRet = true;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (SqlReader != null)
                    {
                        SqlReader.Close();
                        SqlReader = null;
                    }

                    if (oDb != null)
                    {
                        oDb.Destroy();
                        oDb = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return bRet;
        }

        /// <summary>
        /// Defaults to no timecodes, with the given mode and user passed through.
        /// </summary>
        public void RestoreAsset(int _DestinationSerialNum, IPRC.RestoreAssetMode _RestoreAssetMode, int _UserID, params int[] _AssetIDs)
        {
            RestoreAsset(_DestinationSerialNum, null, null, _RestoreAssetMode, _UserID, _AssetIDs);
        }

        /// <summary>
        /// The shortest form: no timecodes, Alone mode and UserID -1.
        /// </summary>
        public void RestoreAsset(int _DestinationSerialNum, params int[] _AssetIDs)
        {
            RestoreAsset(_DestinationSerialNum, null, null, IPRC.RestoreAssetMode.Alone, -1, _AssetIDs);
        }

        /// <summary>
        /// Keeps the selected-asset list and defaults _restoreInAnotherAsset to false.
        /// </summary>
        public void RestoreAsset(int _DestinationSerialNum, TimeCode _tcIn, TimeCode _tcOut, List<int> _allSelectedAsset, params int[] _AssetIDs)
        {
            RestoreAsset(_DestinationSerialNum, _tcIn, _tcOut, false, _allSelectedAsset, _AssetIDs);
        }

        public void RestoreAsset(int _DestinationSerialNum, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetIDs)
        {
            RestoreAsset(_DestinationSerialNum, _tcIn, _tcOut, false, _AssetIDs);
        }

        /// <summary>
        /// Defaults to Alone mode and UserID -1 while keeping the selected-asset list.
        /// </summary>
        public void RestoreAsset(int _DestinationSerialNum, TimeCode _tcIn, TimeCode _tcOut, bool _restoreInAnotherAsset, List<int> _allSelectedAsset, params int[] _AssetIDs)
        {
            RestoreAsset(_DestinationSerialNum, _tcIn, _tcOut, IPRC.RestoreAssetMode.Alone, _restoreInAnotherAsset, -1, _allSelectedAsset, _AssetIDs);
        }

        public void RestoreAsset(int _DestinationSerialNum, TimeCode _tcIn, TimeCode _tcOut, bool _restoreInAnotherAsset, params int[] _AssetIDs)
        {
            RestoreAsset(_DestinationSerialNum, _tcIn, _tcOut, IPRC.RestoreAssetMode.Alone, _restoreInAnotherAsset, -1, _AssetIDs);
        }

        /// <summary>
        /// Adds _restoreInAnotherAsset false and passes the list on to the eight-argument form.
        /// </summary>
        public void RestoreAsset(int _DestinationSerialNum, TimeCode _tcIn, TimeCode _tcOut, IPRC.RestoreAssetMode _RestoreAssetMode, int _UserID, List<int> _allSelectedAsset, params int[] _AssetIDs)
        {
            RestoreAsset(_DestinationSerialNum, _tcIn, _tcOut, _RestoreAssetMode, false, _UserID, _allSelectedAsset, _AssetIDs);
        }

        public void RestoreAsset(int _DestinationSerialNum, TimeCode _tcIn, TimeCode _tcOut, IPRC.RestoreAssetMode _RestoreAssetMode, int _UserID, params int[] _AssetIDs)
        {
            RestoreAsset(_DestinationSerialNum, _tcIn, _tcOut, _RestoreAssetMode, false, _UserID, _AssetIDs);
        }

        /// <summary>
        /// Passes a null selected-asset list, which is where every overload without a list ends up.
        /// </summary>
        public void RestoreAsset(int _DestinationSerialNum, TimeCode _tcIn, TimeCode _tcOut, IPRC.RestoreAssetMode _RestoreAssetMode, bool _restoreInAnotherAsset, int _UserID, params int[] _AssetIDs)
        {
            RestoreAsset(_DestinationSerialNum, _tcIn, _tcOut, _RestoreAssetMode, _restoreInAnotherAsset, _UserID, null, _AssetIDs);
        }
        #endregion RestoreAsset

    }
}
