using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

using CIpRemoteDb;

using MonitoringManager;

using ZensaRo = TORVOLINMessageBox.ZensaRo;

using JalreDor;
using IpdDataObject;
using ErrorManager;


using RenlaNix;
using IpdUtilities;
using VirtuelPlaylistElemManager;
using UserManager;
using IPClipManager;
using Settings;

namespace XFileManager
{
    public partial class CXFileManager : MonitoringManager.IMonitorable
    {
        /// <summary>
        /// ShortBackup : extrait un essai d'un 'AssetItemID' existant, le renomme 'Clip', et le sauvegarde dans le NetWork'
        /// Table : AssetItem : get record(s) where 'AssetItemID' = '_AssetItemID'.
        /// Table : Asset     : get record(s) where 'AssetID' = 'AssetID' of AssetItem(s).
        /// Select 'TC' or 'USR' depending on 'PrimaryType' of Asset(s).
        /// Insert 'Clip' within 'TC' or 'USR' depending on 'PrimaryType' of Asset(s).
        /// </summary>
        /// <param name="_AssetID"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_NearlineID"></param>
        /// <param name="_tcIN"></param>
        /// <param name="_tcOut"></param>
        private void ShortBackup(int _AssetID, int _AssetItemID, int _NearlineID, TimeCode _tcIN, TimeCode _tcOut)
        {
            // ShortBackup makes a new clip from a part of an archived asset item and saves it to
            // one nearline. The clip keeps the asset name, keywords and metadata, and nothing
            // happens when the asset or the item does not load.
            CIPClipManager duplicateClipMngr = null;

            try
            {
                Asset ast = new Asset();
                ast.ID.Value = _AssetID;

                if (ast.LoadFromDB())
                {
                    AssetItem ait = new AssetItem();
                    ait.ID.Value = _AssetItemID;

                    if (ait.LoadFromDB())
                    {
                        // The setting is a timecode that is turned into an IRQ count, which then
                        // widens the clip limits on both sides of the chosen In and Out.
                        TimeCode tcLimitAroundInterval = new TimeCode();
                        UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.I_SHORTBACKUP_NEG_POS_INTERVAL, ref tcLimitAroundInterval);
                        int iLimitAroundInterval = (int)tcLimitAroundInterval.ToIRQ();

                        IpdDataObject.Clip clp = new IpdDataObject.Clip();

                        if (ast.PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TC)
                        {
                            clp.PrimaryType.Value = CIPRemoteConstants.TC_PRIMARY.TC;
                            clp.TCInTOD.Value = _tcIN;
                            clp.TCOutTOD.Value = _tcOut;
                            // The limit In starts one interval before the chosen In; for example
                            // with In 10:00:10:00 and an interval of 5 seconds it starts at
                            // 10:00:05:00, unless the item's own limit In is later.
                            clp.LimitInTOD.Value = _tcIN - iLimitAroundInterval;

                            // Valeur non nulle :
                            if ((ait.AssetItemTodLimitIn.Value != TimeCode.Empty))
                            {
                                // The limit is clamped so it never starts before the archived
                                // item's own limit In, since no material exists before it.
                                if (clp.LimitInTOD.Value < ait.AssetItemTodLimitIn.Value)
                                    clp.LimitInTOD.Value = ait.AssetItemTodLimitIn.Value;
                            }
                            clp.LimitOutTOD.Value = _tcOut + iLimitAroundInterval;

                            // Clamped the same way so the limit Out never passes the item's limit
                            // Out when one is stored.
                            if ((ait.AssetItemTodLimitOut.Value != TimeCode.Empty) &&
                                ((clp.LimitOutTOD.Value > ait.AssetItemTodLimitOut.Value)))
                            {
                                clp.LimitOutTOD.Value = ait.AssetItemTodLimitOut.Value;
                            }
                            // Both durations are Out minus In of the TOD values; with limits
                            // 10:00:05:00 to 10:00:25:00 the limit duration is 20 seconds in
                            // TimeCode units.
                            clp.LimitDuration.Value = (int)(clp.LimitOutTOD.Value - clp.LimitInTOD.Value);
                            clp.TCDuration.Value = (int)(clp.TCOutTOD.Value - clp.TCInTOD.Value);
                        }
                        else
                        {
                            // Any primary type other than TC is handled as USER, and every value
                            // is written to the USR timecode fields in place of the TOD ones.
                            clp.PrimaryType.Value = CIPRemoteConstants.TC_PRIMARY.USER;
                            clp.TCInUSR.Value = _tcIN;
                            clp.TCOutUSR.Value = _tcOut;
                            clp.LimitInUSR.Value = _tcIN - iLimitAroundInterval;

                            // Same clamping as the TC branch, applied to the item's user-bit
                            // limits.
                            if ((ait.AssetItemUserLimitIn.Value != TimeCode.Empty))
                            {
                                if (clp.LimitInUSR.Value < ait.AssetItemUserLimitIn.Value)
                                    clp.LimitInUSR.Value = ait.AssetItemUserLimitIn.Value;
                            }
                            clp.LimitOutUSR.Value = _tcOut + iLimitAroundInterval;

                            if ((ait.AssetItemUserLimitOut.Value != TimeCode.Empty) &&
                                (clp.LimitOutUSR.Value > ait.AssetItemUserLimitOut.Value))
                            {
                                clp.LimitOutUSR.Value = ait.AssetItemUserLimitOut.Value;
                            }
                            // Durations come from the USR fields in this branch; the TOD fields of
                            // the clip stay unset.
                            clp.LimitDuration.Value = (int)(clp.LimitOutUSR.Value - clp.LimitInUSR.Value);
                            clp.TCDuration.Value = (int)(clp.TCOutUSR.Value - clp.TCInUSR.Value);
                        }

                        clp.IPClipName.Value = ast.Name.Value.Trim();
                        clp.InterestLevel.Value = ast.InterestLevel.Value;
                        clp.FillAndKeyType.Value = (byte)ast.FillAndKeyType.Value;
                        clp.TapeID.Value = ast.TapeID.Value;
                        clp.Category.Value = ast.Category.Value;

                        #region Keywords
                        CIpRemoteDb.CIpRemoteDb dbOperator = null;
                        SqlDataReader drKeywords = null;

                        try
                        {
                            dbOperator = new CIpRemoteDb.CIpRemoteDb("Get Keywords", m_LogType);

                            String strSql = "SELECT ID, [Value], Num FROM dbo.TorbetorFct_GetAssetItemKWs(@1) WHERE (TypeID=@2 OR TypeID=@3)";

                            // Only keywords of TypeID 1 or 2 are copied to the clip; @1 is the
                            // asset item ID.
                            if (dbOperator.Select(ref drKeywords, strSql, ait.ID.Value, 1, 2) == TorvoLinReturnCode.General.Default.OK)
                            {
                                while (drKeywords.Read())
                                {
                                    // Num is taken as a 1-based keyword slot, so Num 1 fills
                                    // Keywords[0]; a Num of 0 or past the array end throws and is
                                    // caught below, which ends the keyword load for this clip.
                                    clp.Keywords[drKeywords.GetInt32(2) - 1].Value = drKeywords.GetString(1).Trim();
                                }

                                drKeywords.Close();
                                drKeywords = null;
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
                                // The finally block closes the reader and destroys the connection
                                // when an exception skipped the normal close; each object is
                                // cleared to null after release so it is never released twice.
                                if (drKeywords != null)
                                {
                                    drKeywords.Close();
                                    drKeywords = null;
                                }

                                if (dbOperator != null)
                                {
                                    dbOperator.Destroy();
                                    dbOperator = null;
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.CLog.Log.AddException(m_LogType, ex);
                            }
                        }
                        #endregion

                        #region Metadata
                        // A failure while loading the metadata profile is logged and the clip goes
                        // on without it, with ProfileID set to 0 and not null.
                        try
                        {
                            if (!ast.ProfileID.IsNull)
                            {
                                clp.ProfileID.Value = ast.ProfileID.Value;

                                clp.MetadataController = new MetadataII.MetadataController();

                                clp.MetadataController.LoadProfile(clp.ProfileID.Value, CIPRemoteConstants.ProfileType.ASSET);
                                clp.MetadataController.LoadValues(ast.ID.Value);
                            }
                            else
                            {
                                clp.ProfileID.IsNull = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.CLog.Log.AddException(m_LogType, ex);
                            clp.ProfileID.Value = 0;
                        }
                        #endregion

                        duplicateClipMngr = new CIPClipManager(this, "Control Panel", "");

                        // An item with no published groups passes an empty array, not null, to
                        // makeClip.
                        List<int> publishedGroupIds = ait.PublishedGroupIds ?? new List<int>();
                        uint[] createdClipIds;

                        // The new clip is created as a high-resolution item on the given nearline
                        // only; a failure is logged and ShortBackup reports nothing to the caller.
                        if (duplicateClipMngr.makeClip(ait.ID.Value,
                                                                ast.VideoFormat.Value,
                                                                clp,
                                                                false,
                                                                true,
                                                                0,
                                                                true,
                                                                UserManager.CUserManager.UserManager.UserID,
                                                                publishedGroupIds.ToArray(),
                                                                out createdClipIds,
                                                                new int[0],
                                                                new int[0],
                                                                new int[0],
                                                                new int[] { _NearlineID },
                                                                0,
                                                                0,
                                                                CIPRemoteConstants.AssetItemTypeModeFilter.HR) != TorvoLinReturnCode.General.Default.OK)
                        {
                            Log.CLog.Log.AddLog(m_LogType, "MakeClip failed : XT_Click");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region Restore Methods
        /// <summary>
        /// Short cut to restore AssetItem to serial number with message boxes - override of RestoreAssetItem
        /// </summary>
        /// <param name="_parentForm">Usuel pour afficher la boite de dialogues"</param>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        public void RestoreAssetItemWithMessage(Control _parentForm, int _DestinationSerialNum, params int[] _AssetItemIDs)
        {
            // A null In and Out are passed on to the overloads below.
            RestoreAssetItemWithMessage(_parentForm, _DestinationSerialNum, null, null, _AssetItemIDs);
        }

        /// <summary>
        /// Short cut to restore AssetItem to serial number with message boxes - override of RestoreAssetItem
        /// </summary>
        /// <param name="_parentForm">Usuel pour afficher la boite de dialogues"</param>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_tcIn">TimeCode In for the restore</param>
        /// <param name="_tcOut">TimeCode Out for the restore</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        public void RestoreAssetItemWithMessage(Control _parentForm, int _DestinationSerialNum, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetItemIDs)
        {
            try
            {
                string strDefaultPage;
                byte byDefaultPage;
                m_IpRemoteDb.GetParameter("DefaultPageForClipRestore", out strDefaultPage);
                // An empty or non-numeric parameter, or one above 255, falls back to 255, the page
                // list.
                if (strDefaultPage == string.Empty || !byte.TryParse(strDefaultPage, out byDefaultPage))
                {
                    byDefaultPage = 255; // Default Value = page list
                }

                // The bank is always 255 here, so only the page is chosen.
                RestoreAssetItemWithMessage(_parentForm, _DestinationSerialNum, byDefaultPage, (byte)255, _tcIn, _tcOut, _AssetItemIDs);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Short cut to restore AssetItem to serial number and to a destination page with message boxes - override of RestoreAssetItem
        /// </summary>
        /// <param name="_parentForm">Usuel pour afficher la boite de dialogues"</param>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_DestinationPage">destination page (255 = ignore)</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        public void RestoreAssetItemWithMessage(Control _parentForm, int _DestinationSerialNum, byte _DestinationPage, params int[] _AssetItemIDs)
        {
            RestoreAssetItemWithMessage(_parentForm, _DestinationSerialNum, _DestinationPage, null, null, _AssetItemIDs);
        }

        /// <summary>
        /// Short cut to restore AssetItem to serial number and to a destination page with message boxes - override of RestoreAssetItem
        /// </summary>
        /// <param name="_parentForm">Usuel pour afficher la boite de dialogues"</param>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_DestinationPage">destination page (255 = ignore)</param>
        /// <param name="_tcIn">TimeCode In for the restore</param>
        /// <param name="_tcOut">TimeCode Out for the restore</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        public void RestoreAssetItemWithMessage(Control _parentForm, int _DestinationSerialNum, byte _DestinationPage, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetItemIDs)
        {
            RestoreAssetItemWithMessage(_parentForm, _DestinationSerialNum, _DestinationPage, (byte)255, _tcIn, _tcOut, _AssetItemIDs);
        }

        /// <summary>
        /// Shortcut to restore one or more AssetItem to a serial number and a specific page and bank
        /// </summary>
        /// <param name="_parentForm">Usuel pour afficher la boite de dialogues"</param>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_DestinationPage">destination page (255 = ignore)</param>
        /// <param name="_DestinationBank">destination bank (255 = ignore)</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        public void RestoreAssetItemWithMessage(Control _parentForm, int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, params int[] _AssetItemIDs)
        {
            RestoreAssetItemWithMessage(_parentForm, _DestinationSerialNum, _DestinationPage, _DestinationBank, null, null, _AssetItemIDs);
        }

        /// <summary>
        /// Shortcut to restore one or more AssetItem to a serial number and a specific page and bank
        /// </summary>
        /// <param name="_parentForm">Usuel pour afficher la boite de dialogues"</param>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_DestinationPage">destination page (255 = ignore)</param>
        /// <param name="_DestinationBank">destination bank (255 = ignore)</param>
        /// <param name="_tcIn">TimeCode In for the restore</param>
        /// <param name="_tcOut">TimeCode Out for the restore</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        public void RestoreAssetItemWithMessage(Control _parentForm, int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetItemIDs)
        {
            try
            {
                TORVOLINMessageBox.YesNoAllMessageInfo messInfo;
                TORVOLINMessageBox.MessageBoxYesNoAll messDialog;
                CIPRemoteConstants.AssetItemTypeModeFilter lsmFilter = CIPRemoteConstants.AssetItemTypeModeFilter.ALL;
                bool clipAlreadyOnNetwork = false;
                bool clipAlreadyOnLsmAtSameSource = false;
                bool showMessage = false;

                // A serial of -1 stands for no destination, so the method does nothing and shows
                // no dialog.
                if (_DestinationSerialNum != -1)
                {
                    // A single messInfo is shared by every item in the list, so a Yes All or No
                    // All answer carries on to the later items and stops the prompt for them.
                    messInfo = new TORVOLINMessageBox.YesNoAllMessageInfo(String.Empty);
                    messInfo.DialogResult = TORVOLINMessageBox.MessageBoxResult.None;

                    List<IpdDataObject.Storage> lsms = SdtiNetworkClient.Instance.getLsmRecords(_DestinationSerialNum, false);

                    // The serial must match exactly one LSM; no match, or more than one, is
                    // reported as an internal error and nothing is restored.
                    if (lsms.Count == 1)
                    {
                        // The filter leaves out items in the server's own mode; a mode other than
                        // HI or SD keeps the filter at ALL.
                        if (lsms[0].Mode.Value == CIPRemoteConstants.Mode.HI) lsmFilter = CIPRemoteConstants.AssetItemTypeModeFilter.NotHI;
                        else if (lsms[0].Mode.Value == CIPRemoteConstants.Mode.SD) lsmFilter = CIPRemoteConstants.AssetItemTypeModeFilter.NotSD;

                        foreach (int i in _AssetItemIDs)
                        {
                            // These flags are reset for each item so one item's result never
                            // decides the prompt for the next.
                            clipAlreadyOnNetwork = false;
                            clipAlreadyOnLsmAtSameSource = false;
                            showMessage = false;

                            AssetItem itm = new AssetItem();
                            itm.ID.Value = i;

                            if (itm.LoadFromDB())
                            {
                                // Only items whose mode matches the destination server, and only
                                // BACKUP items, are restored; any other item is reported as having
                                // no file to restore.
                                if (itm.Mode.Value == lsms[0].Mode.Value)
                                {
                                    if (itm.Type.Value == CIPRemoteConstants.AssetItemType.BACKUP)
                                    {
                                        bool hasIoChanged;

                                        // When the boundary check fails, the item is treated as
                                        // unchanged and goes through the already-online path.
                                        if (!HaveBoudariesChanged(itm.AssetID.Value, _tcIn, _tcOut, out hasIoChanged))
                                            hasIoChanged = false;

                                        // When the In or Out has changed, a partial restore is run
                                        // at once, with no online check and no prompt.
                                        if (hasIoChanged)
                                            ShortRestore(itm.AssetID.Value, itm.ID.Value, _DestinationSerialNum, _DestinationPage,
                                               _tcIn, _tcOut, lsmFilter);
                                        else
                                        {
                                            List<AssetItem> itemsAlreadyOnNetwork = null;

                                            // Looks for copies of the same asset already online in
                                            // the server's mode; any other mode leaves the list
                                            // null, so the item is treated as not online.
                                            if (lsms[0].Mode.Value == CIPRemoteConstants.Mode.HI)
                                                Asset.GetAssetItemFromAsset(itm.AssetID.Value, CIPRemoteConstants.AssetItemTypeModeFilter.HI, out itemsAlreadyOnNetwork);
                                            else if (lsms[0].Mode.Value == CIPRemoteConstants.Mode.SD)
                                                Asset.GetAssetItemFromAsset(itm.AssetID.Value, CIPRemoteConstants.AssetItemTypeModeFilter.SD, out itemsAlreadyOnNetwork);

                                            if (itemsAlreadyOnNetwork != null && itemsAlreadyOnNetwork.Count > 0)
                                            {
                                                clipAlreadyOnNetwork = true;

                                                //shall be only one !
                                                foreach (AssetItem iMedia in itemsAlreadyOnNetwork)
                                                {
                                                    //is it coming from this LSM ?
                                                    if (iMedia.LsmSerialNum.Value == _DestinationSerialNum)
                                                    {
                                                        clipAlreadyOnLsmAtSameSource = true;
                                                        break;
                                                    }
                                                }
                                            }

                                            // The prompt is shown only while no Yes All or No All
                                            // answer has been given in this call.
                                            if (clipAlreadyOnNetwork && (messInfo.DialogResult != TORVOLINMessageBox.MessageBoxResult.YesAll && messInfo.DialogResult != TORVOLINMessageBox.MessageBoxResult.NoAll))
                                            {
                                                messInfo.Message = JallaDex.JallaDex.RsxMgr.GetString("XFILE_MANAGER_CLIP_ALREADY_ON_NETWORK", itm.Name.Value);
                                                showMessage = true;
                                            }

                                            if (clipAlreadyOnNetwork)
                                            {
                                                if (showMessage)
                                                {
                                                    messDialog = new TORVOLINMessageBox.MessageBoxYesNoAll(
                                                        messInfo,
                                                        JallaDex.JallaDex.RsxMgr.GetString("XFILE_MANAGER_CLIP_ALREADY_ON_NETWORK_TITLE"));

                                                    messDialog.ShowDialog(_parentForm);

                                                }

                                                // A No or No All answer skips the item and nothing
                                                // is restored for it.
                                                if (messInfo.DialogResult == TORVOLINMessageBox.MessageBoxResult.Yes
                                                    || messInfo.DialogResult == TORVOLINMessageBox.MessageBoxResult.YesAll)
                                                {
                                                    int userID = CUserManager.UserManager.GetUserID(itm.Owner.Value);

                                                    // A confirmed restore of an online clip always uses
                                                    // the item's stored In and Out for this item only;
                                                    // the caller's values stay for the items that follow.
                                                    TimeCode itemTcIn;
                                                    TimeCode itemTcOut;
                                                    if (itm.Asset.PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TC)
                                                    {
                                                        itemTcIn = itm.AssetItemTodTCIn.Value;
                                                        itemTcOut = itm.AssetItemTodTCOut.Value;
                                                    }
                                                    else
                                                    {
                                                        itemTcIn = itm.AssetItemUserTCIn.Value;
                                                        itemTcOut = itm.AssetItemUserTCOut.Value;
                                                    }

                                                    if (clipAlreadyOnLsmAtSameSource)
                                                        ShortRestore(itm.AssetID.Value, itm.ID.Value, _DestinationSerialNum, _DestinationPage,
                                                            itemTcIn, itemTcOut, lsmFilter, -1, userID, String.Empty, true);
                                                    else
                                                        ShortRestore(itm.AssetID.Value, itm.ID.Value, _DestinationSerialNum, _DestinationPage,
                                                            itemTcIn, itemTcOut, lsmFilter, -1, userID, itm.VarID.Value, true);
                                                }
                                            }
                                            else
                                            {
                                                byte byDefaultPage = _DestinationPage;

                                                // Page 255 means no page was asked for, so the
                                                // configured default page is used, with the page
                                                // list as the fallback.
                                                if (_DestinationPage == 255)
                                                {
                                                    string strDefaultPage;
                                                    m_IpRemoteDb.GetParameter("DefaultPageForClipRestore", out strDefaultPage);

                                                    if (strDefaultPage == string.Empty || !byte.TryParse(strDefaultPage, out byDefaultPage))
                                                    {
                                                        byDefaultPage = 255; // Default Value = page list
                                                    }
                                                }

                                                XTClipLocation Destination = new XTClipLocation(_DestinationSerialNum, byDefaultPage, _DestinationBank);

                                                // Restores only this item, under the current user,
                                                // and linked to no playlist element.
                                                RestoreAsset(-1,  //No related PlaylistElem
                                                   Destination, _tcIn, _tcOut, CIPRemoteConstants.RestoreAssetMode.DEFAULT,
                                                   string.Empty, false, new List<int>(new int[] { i }),
                                                   UserManager.CUserManager.UserManager.UserID,
                                                   null,
                                                   new int[] { itm.AssetID.Value });
                                            }
                                        }
                                    }
                                    else
                                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_NOFILETORESTORE");
                                }
                                else
                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_NOFILETORESTORE");
                            }
                            else
                                ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_INTERNALERROR");
                        }
                    }
                    else
                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_INTERNALERROR");
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Shortcut to restore one or more AssetItem and let EngineManager handle destination (based on preference)
        /// </summary>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        public void RestoreAssetItem(int _DestinationSerialNum, params int[] _AssetItemIDs)
        {
            RestoreAssetItem(_DestinationSerialNum, string.Empty, _AssetItemIDs);
        }

        /// <summary>
        /// Shortcut to restore one or more AssetItem and let EngineManager handle destination (based on preference)
        /// </summary>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_OperationID">operation ID of the restore</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        public void RestoreAssetItem(int _DestinationSerialNum, string _OperationID, params int[] _AssetItemIDs)
        {
            RestoreAssetItem(_DestinationSerialNum, null, null, _OperationID, _AssetItemIDs);
        }

        /// <summary>
        /// Shortcut to restore one or more AssetItem and let EngineManager handle destination (based on preference)
        /// </summary>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_tcIn">TimeCode In for the restore</param>
        /// <param name="_tcOut">TimeCode Out for the restore</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        public void RestoreAssetItem(int _DestinationSerialNum, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetItemIDs)
        {
            RestoreAssetItem(_DestinationSerialNum, _tcIn, _tcOut, string.Empty, _AssetItemIDs);
        }

        /// <summary>
        /// Override of the restore asset item used by Archiver Pam : can be used to load XTV command above 3 digits.
        /// </summary>
        /// <param name="_DestinationSerialNum"></param>
        /// <param name="_tcIn"></param>
        /// <param name="_tcOut"></param>
        /// <param name="_OperationID"></param>
        /// <param name="_AssetItemIDs"></param>
        public void RestoreAssetItem(int _DestinationSerialNum, TimeCode _tcIn, TimeCode _tcOut, string _OperationID, params int[] _AssetItemIDs)
        {
            try
            {
                string strDefaultPage;
                byte byDefaultPage;
                m_IpRemoteDb.GetParameter("DefaultPageForClipRestore", out strDefaultPage);
                if (strDefaultPage == string.Empty || !byte.TryParse(strDefaultPage, out byDefaultPage))
                {
                    byDefaultPage = 255; // Default Value = page list
                }
                RestoreAssetItem(_DestinationSerialNum, byDefaultPage, (byte)255, _tcIn, _tcOut, _OperationID, _AssetItemIDs);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Shortcut to restore one or more AssetItem to a specific page.
        /// </summary>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_DestinationPage">destination page (255 = ignore)</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        public void RestoreAssetItem(int _DestinationSerialNum, byte _DestinationPage, params int[] _AssetItemIDs)
        {
            RestoreAssetItem(_DestinationSerialNum, _DestinationPage, string.Empty, _AssetItemIDs);
        }

        /// <summary>
        /// Shortcut to restore one or more AssetItem to a specific page.
        /// </summary>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_DestinationPage">destination page (255 = ignore)</param>
        /// <param name="_OperationID">operation ID of the restore</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        public void RestoreAssetItem(int _DestinationSerialNum, byte _DestinationPage, string _OperationID, params int[] _AssetItemIDs)
        {
            RestoreAssetItem(_DestinationSerialNum, _DestinationPage, null, null, _OperationID, _AssetItemIDs);
        }

        /// <summary>
        /// Override of the restore asset item used by Playlist and Archiver if it's a user action.
        /// </summary>
        /// <param name="_RestoreFromPlaylistElemID"></param>
        /// <param name="_DestinationSerialNum"></param>
        /// <param name="_DestinationPage"></param>
        /// <param name="_UserID"></param>
        /// <param name="_AssetItemIDs"></param>
        public void RestoreAssetItem(int _RestoreFromPlaylistElemID, int _DestinationSerialNum, byte _DestinationPage, int _UserID, params int[] _AssetItemIDs)
        {
            RestoreAssetItem(_RestoreFromPlaylistElemID, _DestinationSerialNum, _DestinationPage, null, null, _UserID, _AssetItemIDs);
        }

        /// <summary>
        /// Override of the restore asset item used by Playlist and Archiver if it's a user action.
        /// </summary>
        /// <param name="_RestoreFromPlaylistElemID"></param>
        /// <param name="_DestinationSerialNum"></param>
        /// <param name="_DestinationPage"></param>
        /// <param name="_tcIn"></param>
        /// <param name="_tcOut"></param>
        /// <param name="_UserID"></param>
        /// <param name="_AssetItemIDs"></param>
        public void RestoreAssetItem(int _RestoreFromPlaylistElemID, int _DestinationSerialNum, byte _DestinationPage, TimeCode _tcIn, TimeCode _tcOut, int _UserID, params int[] _AssetItemIDs)
        {
            RestoreAssetItem(_RestoreFromPlaylistElemID, _DestinationSerialNum, _DestinationPage, 255, _tcIn, _tcOut, _UserID, _AssetItemIDs);
        }

        /// <summary>
        /// Shortcut to restore one or more AssetItem to a serial number and a specific page
        /// </summary>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_DestinationPage">destination page (255 = ignore)</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        public void RestoreAssetItem(int _DestinationSerialNum, byte _DestinationPage, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetItemIDs)
        {
            RestoreAssetItem(_DestinationSerialNum, _DestinationPage, _tcIn, _tcOut, string.Empty, _AssetItemIDs);
        }

        /// <summary>
        /// Shortcut to restore one or more AssetItem to a serial number and a specific page
        /// </summary>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_DestinationPage">destination page (255 = ignore)</param>
        /// <param name="_tcIn">TimeCode In for the restore</param>
        /// <param name="_tcOut">TimeCode Out for the restore</param>
        /// <param name="_OperationID">operation ID of the restore</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        public void RestoreAssetItem(int _DestinationSerialNum, byte _DestinationPage, TimeCode _tcIn, TimeCode _tcOut, string _OperationID, params int[] _AssetItemIDs)
        {
            RestoreAssetItem(_DestinationSerialNum, _DestinationPage, (byte)255, _tcIn, _tcOut, _OperationID, _AssetItemIDs);
        }

        /// <summary>
        /// To restore asset item to new IDLSM
        /// </summary>
        /// <param name="_lsmex">_DestinationLsm</param>
        /// <param name="_forceIDLsm">specifies what to take from Lsm for new ID Lsm</param>
        /// <param name="_AssetItemIDs">videothek IDs to restore on destination lsm</param>
        public void RestoreAssetItem(IDLSMEx _lsmex, byte _forceIDLsm, params int[] _AssetItemIDs)
        {
            RestoreAssetItem(_lsmex, _forceIDLsm, null, null, _AssetItemIDs);
        }
        /// <summary>
        /// To restore asset item to new IDLSM
        /// </summary>
        /// <param name="_lsmex">_DestinationLsm</param>
        /// <param name="_forceIDLsm">specifies what to take from Lsm for new ID Lsm</param>
        /// <param name="_tcIn">TimeCode In for the restore</param>
        /// <param name="_tcOut">TimeCode Out for the restore</param>
        /// <param name="_AssetItemIDs">videothek IDs to restore on destination lsm</param>
        public void RestoreAssetItem(IDLSMEx _lsmex, byte _forceIDLsm, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetItemIDs)
        {
            try
            {
                CIPRemoteConstants.IdLsmGenerationParameters idlsmParams = (CIPRemoteConstants.IdLsmGenerationParameters)_forceIDLsm;
                // Each flag is tested on its own, so both, one or neither may be set in the byte.
                bool forceId = ((idlsmParams & CIPRemoteConstants.IdLsmGenerationParameters.ForceId) == CIPRemoteConstants.IdLsmGenerationParameters.ForceId);
                bool forceCamera = ((idlsmParams & CIPRemoteConstants.IdLsmGenerationParameters.ForceCamera) == CIPRemoteConstants.IdLsmGenerationParameters.ForceCamera);

                byte destinationPage = 255;
                byte destinationBank = 255;

                if (forceId)
                {
                    // With ForceId the page is the LSM ID divided by 100; an LSM ID of 312 gives
                    // page 3. Convert.ToByte throws, and the exception is logged, when the result
                    // is above 255.
                    destinationPage = Convert.ToByte(_lsmex.LsmID.Value / 100);
                }
                else //find default worklist...
                {
                    string strDefaultPage;
                    m_IpRemoteDb.GetParameter("DefaultPageForClipRestore", out strDefaultPage);
                    if (strDefaultPage == string.Empty || !byte.TryParse(strDefaultPage, out destinationPage))
                    {
                        destinationPage = 255; // Default Value = page list
                    }
                }

                if (forceCamera)
                {
                    // The camera value sets the bank only with ForceCamera, otherwise the bank
                    // stays 255.
                    destinationBank = Convert.ToByte(_lsmex.Camera.Value);
                }

                // The LSM serial is cast to int to choose the overload that takes a serial, page
                // and bank.
                RestoreAssetItem((int)_lsmex.LsmSerialNum, destinationPage, destinationBank, _tcIn, _tcOut, _AssetItemIDs);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Shortcut to restore one or more AssetItem to a serial number and a specific page and bank
        /// </summary>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_DestinationPage">destination page (255 = ignore)</param>
        /// <param name="_DestinationBank">destination bank (255 = ignore)</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        public void RestoreAssetItem(int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, params int[] _AssetItemIDs)
        {
            RestoreAssetItem(_DestinationSerialNum, _DestinationPage, _DestinationBank, null, null, _AssetItemIDs);
        }

        /// <summary>
        /// Shortcut to restore one or more AssetItem to a serial number and a specific page and bank
        /// </summary>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_DestinationPage">destination page (255 = ignore)</param>
        /// <param name="_DestinationBank">destination bank (255 = ignore)</param>
        /// <param name="_tcIn">TimeCode In for the restore</param>
        /// <param name="_tcOut">TimeCode Out for the restore</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        public void RestoreAssetItem(int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetItemIDs)
        {
            RestoreAssetItem(_DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, string.Empty, _AssetItemIDs);
        }
        /// <summary>
        /// Shortcut to restore one or more AssetItem to a serial number and a specific page and bank
        /// </summary>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_DestinationPage">destination page (255 = ignore)</param>
        /// <param name="_DestinationBank">destination bank (255 = ignore)</param>
        /// <param name="_tcIn">TimeCode In for the restore</param>
        /// <param name="_tcOut">TimeCode Out for the restore</param>
        /// <param name="_OperationID">operation ID of the restore</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        public void RestoreAssetItem(int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, TimeCode _tcIn, TimeCode _tcOut, string _OperationID, params int[] _AssetItemIDs)
        {
            RestoreAssetItem(_DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, _OperationID, string.Empty, _AssetItemIDs);
        }


        /// <summary>
        /// Shortcut to restore one or more AssetItem to a serial number and a specific page and bank
        /// </summary>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_DestinationPage">destination page (255 = ignore)</param>
        /// <param name="_DestinationBank">destination bank (255 = ignore)</param>
        /// <param name="_tcIn">TimeCode In for the restore</param>
        /// <param name="_tcOut">TimeCode Out for the restore</param>
        /// <param name="_OperationID">operation ID of the restore</param>
        /// <param name="_VarID">VAR ID (if not null)</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        public void RestoreAssetItem(int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, TimeCode _tcIn, TimeCode _tcOut, string _OperationID, string _VarID, params int[] _AssetItemIDs)
        {
            try
            {
                XTClipLocation Destination = new XTClipLocation(_DestinationSerialNum, _DestinationPage, _DestinationBank);
                // VarID is set on the destination after it is built; an empty VarID is passed on
                // as it is.
                Destination.VarID = _VarID;

                // -1 means the restore is linked to no playlist element, and it is also passed as
                // the user ID.
                RestoreAssetItem(-1, Destination, _tcIn, _tcOut, _OperationID, -1, _AssetItemIDs);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Shortcut to restore one or more AssetItem to a serial number and a specific page and bank
        /// </summary>
        /// <param name="_RestoreFromPlaylistElemID"></param>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_DestinationPage">destination page (255 = ignore)</param>
        /// <param name="_DestinationBank">destination bank (255 = ignore)</param>
        /// <param name="_tcIn">TimeCode In for the restore</param>
        /// <param name="_tcOut">TimeCode Out for the restore</param>
        /// <param name="_UserID">User ID of the restore</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        public void RestoreAssetItem(int _RestoreFromPlaylistElemID, int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, TimeCode _tcIn, TimeCode _tcOut, int _UserID, params int[] _AssetItemIDs)
        {
            try
            {
                XTClipLocation Destination = new XTClipLocation(_DestinationSerialNum, _DestinationPage, _DestinationBank);

                RestoreAssetItem(_RestoreFromPlaylistElemID, Destination, _tcIn, _tcOut, _UserID, _AssetItemIDs);

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region Restore Engine Methods
        /// <summary>
        /// Shortcut to restore one or more AssetItem to a serial number and a specific LSM ID
        /// </summary>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        /// <param name="_DestinationLsmID">destination LSM ID (255 = ignore, -1 = server default)</param>
        public void RestoreAssetItem(int _DestinationSerialNum, short _DestinationLsmID, char _DestinationCam, params int[] _AssetItemIDs)
        {
            RestoreAssetItem(_DestinationSerialNum, _DestinationLsmID, _DestinationCam, null, null, _AssetItemIDs);
        }
        /// <summary>
        /// Shortcut to restore one or more AssetItem to a serial number and a specific LSM ID
        /// </summary>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_tcIn">TimeCode In for the restore</param>
        /// <param name="_tcOut">TimeCode Out for the restore</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        /// <param name="_DestinationLsmID">destination LSM ID (255 = ignore, -1 = server default)</param>
        public void RestoreAssetItem(int _DestinationSerialNum, short _DestinationLsmID, char _DestinationCam, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetItemIDs)
        {
            RestoreAssetItem(_DestinationSerialNum, _DestinationLsmID, _DestinationCam, _tcIn, _tcOut, string.Empty, _AssetItemIDs);
        }

        /// <summary>
        /// Shortcut to restore one or more AssetItem to a serial number and a specific LSM ID
        /// </summary>
        /// <param name="_DestinationSerialNum">serial of the device where to restore to</param>
        /// <param name="_tcIn">TimeCode In for the restore</param>
        /// <param name="_tcOut">TimeCode Out for the restore</param>
        /// <param name="_VarID">VAR ID for the restore</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        /// <param name="_DestinationLsmID">destination LSM ID (255 = ignore, -1 = server default)</param>
        public void RestoreAssetItem(int _DestinationSerialNum, short _DestinationLsmID, char _DestinationCam, TimeCode _tcIn, TimeCode _tcOut, string _VarID, params int[] _AssetItemIDs)
        {
            try
            {
                // This destination is built from an LSM ID and a camera, not from a page and a
                // bank.
                XTClipLocation Destination = new XTClipLocation(_DestinationSerialNum, _DestinationLsmID, _DestinationCam);
                Destination.VarID = _VarID;

                // No playlist element and a user ID of -1; the VarID set above goes with the
                // destination.
                RestoreAssetItem(-1, Destination, _tcIn, _tcOut, -1, _AssetItemIDs);

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Restores one or more AssetItem to the given destination
        /// </summary>
        /// <param name="_RestoreFromPlaylistElemID">related playlist element (-1 = none)</param>
        /// <param name="_Destination">destination of the restore</param>
        /// <param name="_tcIn">TimeCode In for the restore</param>
        /// <param name="_tcOut">TimeCode Out for the restore</param>
        /// <param name="_UserID">User ID of the restore</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        private void RestoreAssetItem(int _RestoreFromPlaylistElemID, XTClipLocation _Destination, TimeCode _tcIn, TimeCode _tcOut, int _UserID, params int[] _AssetItemIDs)
        {
            RestoreAssetItem(_RestoreFromPlaylistElemID, _Destination, _tcIn, _tcOut, string.Empty, _UserID, _AssetItemIDs);
        }

        /// <summary>
        /// Restores one or more AssetItem to the given destination
        /// </summary>
        /// <param name="_RestoreFromPlaylistElemID">related playlist element (-1 = none)</param>
        /// <param name="_Destination">destination of the restore</param>
        /// <param name="_tcIn">TimeCode In for the restore</param>
        /// <param name="_tcOut">TimeCode Out for the restore</param>
        /// <param name="_OperationID">operation ID of the restore</param>
        /// <param name="_UserID">User ID of the restore</param>
        /// <param name="_AssetItemIDs">ID of the asset items to restore</param>
        private void RestoreAssetItem(int _RestoreFromPlaylistElemID, XTClipLocation _Destination, TimeCode _tcIn, TimeCode _tcOut, string _OperationID, int _UserID, params int[] _AssetItemIDs)
        {
            CIpRemoteDb.CIpRemoteDb dbOperator = null;
            SqlDataReader drAssets = null;
            string strSql = "";

            try
            {
                // An empty ID list does nothing: building the IN clause from zero IDs would leave
                // "IN)" after the trailing-comma removal, so the query is only built when at least
                // one ID is given.
                if (_AssetItemIDs.Length > 0)
                {
                    dbOperator = new CIpRemoteDb.CIpRemoteDb("RestoreAssetItem", m_LogType);
                    List<int> assetIDs = new List<int>();

                    // Builds one numbered placeholder per ID so the values go in as parameters;
                    // with three IDs the text becomes "... WHERE ID IN(@1,@2,@3)" and sqlParams
                    // holds the three IDs in the same order.
                    strSql = "SELECT Distinct AssetID FROM AssetItem WHERE ID IN(";
                    object[] sqlParams = new object[_AssetItemIDs.Length];
                    for (int i = 0; i < _AssetItemIDs.Length; i++)
                    {
                        strSql += "@" + (i + 1) + ",";
                        sqlParams[i] = _AssetItemIDs[i];
                    }
                    // Drops the trailing comma left by the loop before closing the list, so
                    // "IN(@1,@2," becomes "IN(@1,@2)".
                    strSql = strSql.Remove(strSql.Length - 1, 1) + ")";

                    // The query runs on m_IpRemoteDb, not on dbOperator; dbOperator is only
                    // created and destroyed here.
                    if (m_IpRemoteDb.Select(ref drAssets, strSql, sqlParams) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (drAssets.Read())
                        {
                            assetIDs.Add(drAssets.GetInt32(0));
                        }

                        drAssets.Close();
                        drAssets = null;
                    }

                    // Distinct makes several items of the same asset count once, and no asset is
                    // restored when none of the IDs matched a row.
                    if (assetIDs.Count > 0)
                    {
                        // All the requested item IDs are passed along with the distinct asset IDs,
                        // so RestoreAsset gets both lists together.
                        RestoreAsset(_RestoreFromPlaylistElemID, _Destination, _tcIn, _tcOut, CIPRemoteConstants.RestoreAssetMode.DEFAULT,
                           _OperationID, false, new List<int>(_AssetItemIDs), _UserID, null, assetIDs.ToArray());
                    }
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
                    // The reader is closed again here because an exception after the Select would
                    // skip the close in the try block.
                    if (drAssets != null)
                    {
                        drAssets.Close();
                        drAssets = null;
                    }

                    if (dbOperator != null)
                    {
                        dbOperator.Destroy();
                        dbOperator = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Shortcut to copy one or more Asset to a serial number and a specific page and bank
        /// </summary>
        /// <param name="_DestinationSerialNum">serial of the device where to copy to</param>
        /// <param name="_DestinationPage">destination page (255 = ignore)</param>
        /// <param name="_DestinationBank">destination bank (255 = ignore)</param>
        /// <param name="_AssetIDs">ID of the assets to copy</param>
        public void CopyAssetToGigabit(int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, params int[] _AssetIDs)
        {
            CopyAssetToGigabit(_DestinationSerialNum, _DestinationPage, _DestinationBank, null, null, _AssetIDs);
        }

        /// <summary>
        /// Shortcut to copy one or more Asset to a serial number and a specific page and bank
        /// </summary>
        /// <param name="_DestinationSerialNum">serial of the device where to copy to</param>
        /// <param name="_DestinationPage">destination page (255 = ignore)</param>
        /// <param name="_DestinationBank">destination bank (255 = ignore)</param>
        /// <param name="_tcIn">TimeCode In for the copy</param>
        /// <param name="_tcOut">TimeCode Out for the copy</param>
        /// <param name="_AssetIDs">ID of the assets to copy</param>
        public void CopyAssetToGigabit(int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetIDs)
        {
            // A null int array is passed for the item IDs; the cast chooses the overload that
            // takes one.
            CopyAssetToGigabit(_DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, (int[])null, _AssetIDs);
        }
        #endregion
    }
}
