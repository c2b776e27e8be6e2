/*
 * Handles the data side of a drag and drop and the actions taken when items land on a target.
 * DoDragDrop keeps the dragged exchange set in s_CurrentCExchangeObjects and sends only an XML
 * string through WinForms. GetData hands the stored set back to a target once it recognizes that
 * string, and can clear it. The private actions read the dragged objects and the destination
 * controller from a DragDropArgument, check permissions and train status with database queries,
 * and ask the user to confirm. They then pass the work to the clip and file managers, with default
 * storage and page values looked up in the database and some of them cached. Failures are mostly
 * logged and reported through return values rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Log.CLog;
using System.Windows.Forms;
using RenlaNix;
using System.Data;
using System.Xml.Schema;
using IPClipManager;
using UserManager;
using XFileManager;
using TorvoLinReturnCode;
using JalreDor;
using CIpRemoteDb;
using JallaDex;
using IpdDataObject;
using ErrorManager;
using TORVOLINMessageBox;
using Settings;

namespace DragDropManager
{
    /// <summary>
    /// dragdrop
    /// </summary>
    public partial class CDragDropManager : IDragDropManager
    {
        #region Implementation of IDragDropManager

        /// <summary>
        /// clear the current exchange object
        /// </summary>
        public void CleanCurrentCExchangeObjects()
        {
            try
            {
                // Dropping the reference makes every later GetData call return false until
                // DoDragDrop stores a new set.
                s_CurrentCExchangeObjects = null;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CDragDropManager.m_LogType, ex);
            }
        }

        /// <summary>
        /// get the data exchanged during the drag and drop
        /// </summary>
        /// <param name="_Arg">argument</param>
        /// <param name="_Data">returned data</param>
        /// <returns><example>true</example> if successful</returns>
        public Boolean GetData(DragEventArgs _Arg, out CExchangeObjects _Data, Boolean _fromDragDrop)
        {
            // Every failure path leaves _Data null and the result false: no stored set, a payload
            // that is not a string, an unrecognized string, or an exception.
            Boolean ret = false;
            _Data = null;

            try
            {
                // A stored set only proves that a drag was started here. A drag from elsewhere
                // that carries plain text passes the first check and is then filtered out by
                // IsIpDradDropStruc.
                if(s_CurrentCExchangeObjects != null && _Arg.Data.GetDataPresent(typeof(String)))
                {
                    String dragDropStruc = (String)_Arg.Data.GetData(typeof(String));

                    if (IsIpDradDropStruc(dragDropStruc))
                    {
                        // The caller receives the stored instance itself; the XML string is only
                        // checked, never turned back into objects.
                        _Data = s_CurrentCExchangeObjects;
                        ret = true;
                    }

                    // Once a stored set and a string payload are both present, clearing happens
                    // whether or not the string was recognized. Calls with false can read the set
                    // repeatedly, and the first call with true consumes it.
                    if (_fromDragDrop)
                        s_CurrentCExchangeObjects = null;
                }
            }
            catch(Exception _Exp)
            {
                Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
                ret = false;
            }

            return ret;
        }


        /// <summary>
        /// Returns the one type shared by all objects, or None when the set is empty or mixes
        /// types. For example, [Asset, Asset] gives Asset, while [Asset, AssetItem] seeds Asset
        /// from the first object, sees the mismatch on the second and resets to None.
        /// </summary>
        private ExchangeObjectType GetExchangeType(CExchangeObjects _Objects)
        {
            ExchangeObjectType retTypeInternal = ExchangeObjectType.None;

            try 
            {
                foreach (CExchangeObject cobj in _Objects)
                {
                    // None doubles as the "not yet seeded" marker, so an object whose own type is
                    // None lets the next object seed the result.
                    if (retTypeInternal == ExchangeObjectType.None)
                        retTypeInternal = cobj.Type;

                    if (retTypeInternal != cobj.Type)
                    {
                        retTypeInternal = ExchangeObjectType.None;
                        // Without the break, the reset to None would read as "not yet seeded" and
                        // the next object would seed a fresh type, hiding the mix.
                        break;
                    }
                }
            } 
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
            }

            return retTypeInternal;
        }

        /// <summary>
        /// call DoDragDrop and transform the CExchangeObject into serialized XML data. 
        /// 
        /// the method CDragDropManager.Client.GetData will allow to get the data exchanged
        /// </summary>
        /// <param name="_Sender">Control of the source</param>
        /// <param name="_SourceComponent">Component source</param>
        /// <param name="_ExchangeObject">data exchanged</param>
        /// <param name="_AllowedEffects">possible effects</param>
        /// <returns>The <see cref="DragDropEffects"/>.</returns>
        public DragDropEffects DoDragDrop(Control _Sender, DragDropComponent _SourceComponent,
            CExchangeObjects _ExchangeObject, DragDropEffects _AllowedEffects)
        {

            // Targets of a drag started through this overload see a null SourceController and an
            // Undefined node type.
            return DoDragDrop(_Sender, _SourceComponent, null,
                CIPRemoteConstants.ClientDBTreeNodeType.Undefined, _ExchangeObject, _AllowedEffects);
        }

        /// <summary>
        /// Stamps the source details onto the exchange set, stores the set, serializes it to XML
        /// and starts the WinForms drag with that string as the payload. Control.DoDragDrop blocks
        /// until the drop finishes, and targets read the set through GetData in the meantime. The
        /// result is None when _Sender is null, or when anything throws, including a null
        /// _ExchangeObject; exceptions are logged.
        /// </summary>
        public DragDropEffects DoDragDrop(Control _Sender, DragDropComponent _SourceComponent,
            IDragDropProvider _SourceController, CIPRemoteConstants.ClientDBTreeNodeType _SourceNodeType,
            CExchangeObjects _ExchangeObject, DragDropEffects _AllowedEffects)
        {
            DragDropEffects result = DragDropEffects.None;

            try
            {
                // With a null sender nothing is stored, and any set kept from an earlier drag
                // stays in place.
                if(_Sender != null)
                {
                    _ExchangeObject.SourceController = _SourceController;
                    _ExchangeObject.SourceComponent = _SourceComponent;
                    _ExchangeObject.SourceNodeType = _SourceNodeType;
                    // This must happen before the drag starts, because targets take the objects
                    // from this field rather than from the string payload.
                    s_CurrentCExchangeObjects = _ExchangeObject;

                    String dragDropStruc = FromCExchangeObjectsToXml(_ExchangeObject);
                    // The effect applied by the target is returned to the caller.
                    result = _Sender.DoDragDrop(dragDropStruc, _AllowedEffects);
                }
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
            }

            return result;
        }
        #endregion


        /// <summary>
        /// Performs the fill and key association.
        /// </summary>
        /// <param name="_arg">The argument.</param>
        /// <returns></returns>
        private Boolean PerformFillAndKeyAssociation(DragDropArgument _arg)
        {
            // The result stays true when the destination matches neither branch or when nothing is
            // associated. Only a train rejection or an exception in the outer block gives false.
            Boolean ret = true;

            try
            {
                CIPClipManager clipMgr;

                // define the destination element.
                CIPRemoteConstants.GridElementType destType = _arg.DestinationController.GetCurrentElemType();
                // Both branches need a destination ID other than -1. Only the first dragged
                // object's type (read on the next line) is compared with the destination type; the
                // other objects are not type-checked before association.
                Int32 destID = _arg.DestinationController.GetCurrentElemID();

                // determine the type of element dragged
                CExchangeObject data = _arg.ExchangeObjects[0];

                // check if any selected is a train.
                Boolean isTrain = false;

                // The train flag set here is only acted on when SelectionContainsTrain itself
                // returns true; otherwise the per-branch checks below still run.
                if (SelectionContainsTrain(_arg, out isTrain))
                {
                    if (isTrain)
                    {
                        ErrorManager.CErrorManager.ErrorManager.AddError(_arg.ParentForm, "DRAGDROPMANAGER_ERROR_CANNOTFILLKEYWITHTRAIN");
                        return false;
                    }
                }

                // Asset -> Asset
                if(destType == CIPRemoteConstants.GridElementType.Asset && destID != -1)
                {
                    // Only the first object's train status is checked here, but the loop below
                    // collects the key of every dragged object.
                    if(data.Type == ExchangeObjectType.Asset)
                    {
                        try
                        {
                            // verify that the Asset selection is not a train.
                            String name;
                            // If the train query fails, AssetIsATrain returns false and the whole
                            // association is skipped without any message.
                            if(AssetIsATrain(data.PrimaryKey, out isTrain, out name))
                            {
                                if(isTrain)
                                {
                                    ErrorManager.CErrorManager.ErrorManager.AddError(_arg.ParentForm, "DRAGDROPMANAGER_ERROR_CANNOTFILLKEYWITHTRAIN");
                                    return false;

                                }

                                // make the list of the Assets targeted

                                List<Int32> assetsListInt = new List<Int32>();

                                foreach(CExchangeObject obj in _arg.ExchangeObjects)
                                {
                                    // The destination is never associated with itself. For
                                    // example, destination 42 with dragged keys 42, 7 and 9 gives
                                    // [7, 9]. Dragging only the destination leaves the list empty,
                                    // so no call is made.
                                    if(obj.PrimaryKey != destID)
                                        assetsListInt.Add(obj.PrimaryKey);
                                }

                                if (assetsListInt.Count > 0)
                                {
                                    // make the CIPClipManager object. dbConnID and connString don't need to be initialized 
                                    // since it's called from a remote client.

                                    clipMgr = new CIPClipManager(this, "", "");
                                    clipMgr.AssociateAssetsAsFillAndKey(destID, assetsListInt);
                                }
                            }
                        }
                        catch (Exception _exp)
                        {
                            // A failure inside this branch is only logged, and the method still
                            // returns true.
                            Log.CLog.Log.AddException(m_LogType, _exp);
                        }

                    }
                }
                
                // AssetItem -> AssetItem
                else if (destType == CIPRemoteConstants.GridElementType.AssetItem && destID != -1)
                {
                    // This mirrors the Asset branch, but the train check is done on the first
                    // dragged item, and association works on the assets that own the items.
                    if (data.Type == ExchangeObjectType.AssetItem)
                    {
                        String name;
                        if (AssetItemIsATrain(data.PrimaryKey, out isTrain, out name))
                        {
                            if (isTrain)                           
                            {
                                ErrorManager.CErrorManager.ErrorManager.AddError(_arg.ParentForm, "DRAGDROPMANAGER_ERROR_CANNOTFILLKEYWITHTRAIN");
                                return false;

                            }

                            try
                            {

                                // make the CIPClipManager object. dbConnID and connString don't need to be initialized 
                                // since it's called from a remote client.
                                clipMgr = new CIPClipManager(this, "", "");


                                // The destination item must load, because its AssetID becomes the
                                // fill-and-key target. If the load fails, nothing is associated
                                // and no error is shown.
                                Int32 destAssetID = -1;

                                AssetItem ai = new AssetItem();
                                ai.ID.Value = destID;
                                if (ai.LoadFromDB(false))
                                {
                                    destAssetID = ai.AssetID.Value;

                                    // make the list of the Assets targeted

                                    List<Int32> assetsListInt = new List<Int32>();

                                    foreach (CExchangeObject obj in _arg.ExchangeObjects)
                                    {
                                        AssetItem aiObj = new AssetItem();
                                        aiObj.ID.Value = obj.PrimaryKey;

                                        // A dragged item that fails to load is skipped without an
                                        // error.
                                        if (aiObj.LoadFromDB(false))
                                        {
                                            // cannot copy itself
                                            if (aiObj.AssetID.Value != destAssetID)
                                                assetsListInt.Add(aiObj.AssetID.Value);
                                            else
                                            {
                                                // An item belonging to the destination's own asset
                                                // is reported and skipped, while the others still go
                                                // ahead. For example, if the destination item
                                                // belongs to asset 5 and the dragged items belong to
                                                // 5 and 8, one error is raised and the list is [8].
                                                ErrorManager.CErrorManager.ErrorManager.AddError(_arg.ParentForm, "DRAGDROPMANAGER_ERROR_CANNOTASSOCIATEFILLKEYONITSELF");
                                            }
                                        }
                                    }

                                    if (assetsListInt.Count > 0)
                                        clipMgr.AssociateAssetsAsFillAndKey(destAssetID, assetsListInt);
                                }


                            }
                            catch (Exception _exp)
                            {
                                // Logged only; the method still returns true.
                                Log.CLog.Log.AddException(m_LogType, _exp);
                            }
                        }
                    }
                }

            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
                ret = false;
            }

            return ret;
        }

            /// <summary>
        /// Performs the restore.
        /// </summary>
        /// <param name="_arg">The argument.</param>
        /// <returns></returns>
        private Boolean PerformRestore(DragDropArgument _arg)
        {
            // Non-silent form, so each group of assets or asset items is confirmed with a Yes/No
            // box before it is restored.
            return PerformRestore(_arg, false);
        }

        /// <summary>
        /// Performs the restore.
        /// </summary>
        /// <param name="_arg">The argument.</param>
        /// <param name="_silentMode">if set to <c>true</c> [_silent mode].</param>
        /// <returns></returns>
        private Boolean PerformRestore(DragDropArgument _arg, Boolean _silentMode)
        {
            // The result is true once a target XT serial is resolved, even if the user declines or
            // no LSM record is found. It is false on missing permission, when no target is found,
            // or on an exception.
            Boolean ret = false;

            List<Int32> assets = null;
            List<Int32> assetItems = null;
            Int32 lsmSN = -1;
            // 255 stays in page and bank whenever neither the destination nor the stored parameter
            // supplies a value, and it is passed unchanged to the restore calls.
            Byte page = 255;
            Byte bank = 255;
            
            try
            {
                // Permission is checked before any lookup, so a refused user only gets the
                // not-allowed error.
                if (!UserManager.CUserManager.UserManager.CanI(XTOPERATION.EXTRACT_TO_XT))
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(_arg.ParentForm, "GENERAL_ERROR_NOTALLOWED");
                    return false;
                }

                lsmSN = _arg.DestinationController.GetXTID();
                // When the destination names the XT, the bank is read only if a page was given, so
                // a bank without a page stays 255.
                if(lsmSN > 0)
                {
                    if (_arg.DestinationController.GetXTPage() != -1)
                    {
                        page = (Byte)_arg.DestinationController.GetXTPage();
                        if (_arg.DestinationController.GetXTBank() != -1)
                        {
                            bank = (Byte)_arg.DestinationController.GetXTBank();
                        }
                    }
                }
                else
                {
                    // Otherwise the default XT of the destination's network is used; on this path
                    // the bank always stays 255. GetDefaultXT can return true with -1 when the
                    // network has no default row. In that case no error is shown, the page is
                    // still read, and the check below skips everything and returns false without a
                    // message.
                    if(!GetDefaultXT(_arg, out lsmSN))
                    {
                        lsmSN = -1;
                        ErrorManager.CErrorManager.ErrorManager.AddError(_arg.ParentForm, "XFILEMANAGER_ERROR_NODEFAULTXTDEFINED");
                    }
                    else
                    {
                        // GetDefaultPage already sets 255 itself when it fails, so this assignment
                        // only repeats it.
                        if (!GetDefaultPage(out page))
                            page = 255;
                    }
                }

                if(lsmSN != -1)
                {
                    assets = new List<Int32>();
                    assetItems = new List<Int32>();

                    // sort the exchange objects
                    foreach(CExchangeObject obj in _arg.ExchangeObjects)
                    {
                        // Objects of any other type are ignored.
                        if(obj.Type == ExchangeObjectType.Asset)
                            assets.Add(obj.PrimaryKey);
                        else if (obj.Type == ExchangeObjectType.AssetItem)
                            assetItems.Add(obj.PrimaryKey);
                    }

                    String lsmName = String.Empty;
                    // The first LSM record provides the display name used in the confirmation
                    // text. With no record, nothing is restored and the method still returns true.
                    List<Storage> lsmModList = JalreDor.SdtiNetworkClient.Instance.getLsmRecords(lsmSN);
                    if (lsmModList != null && lsmModList.Count > 0)
                    {
                        //Mod_Nr
                        if (lsmModList[0].NumUser.Value < 10)
                            lsmName = "0";
                        // The name is the user number padded to two digits, an underscore, then
                        // the trimmed name or, if the name is null, the serial number. For
                        // example, NumUser 3 with Name " Studio A " gives "03_Studio A", and
                        // NumUser 12 with a null name and serial 4711 gives "12_4711".
                        lsmName += lsmModList[0].NumUser.Value.ToString() + "_";
                        //Mod_Name
                        if(lsmModList[0].Name.IsNull)
                            lsmName += lsmModList[0].SerialNumber.Value;
                        else
                            lsmName += lsmModList[0].Name.Value.Trim();

                        // restore the asset.
                        if (assets.Count > 0)
                        {
                            // If we are in silent mode we don't need to display a message to ask if we should really restore the assets in XT

                            if (_silentMode || TORVOLINMessageBox.ZensaRo.MessageBox.Show(_arg.ParentForm,
                                JallaDex.JallaDex.RsxMgr.GetString("XFILE_MANAGER_RESTORE_TO_XT_QUESTION", assets.Count, lsmName),
                                JallaDex.JallaDex.RsxMgr.GetString("XFILE_MANAGER_RESTORE_TO_XT_QUESTION_TITLE"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Assets and asset items are confirmed and restored separately, so
                                // declining one group does not skip the other.
                                XFileManager.CXFileManager.XFileManager.RestoreAssetWithMessage(_arg.ParentForm, lsmSN, page, bank, assets.ToArray());
                            }
                        }

                        // restore the assets items
                        if (assetItems.Count > 0)
                        {
                            // If we are in silent mode we don't need to display a message to ask if we should really restore the assets items in XT

                            if (_silentMode || TORVOLINMessageBox.ZensaRo.MessageBox.Show(_arg.ParentForm,
                                JallaDex.JallaDex.RsxMgr.GetString("XFILE_MANAGER_RESTORE_TO_XT_QUESTION", assetItems.Count, lsmName),
                                JallaDex.JallaDex.RsxMgr.GetString("XFILE_MANAGER_RESTORE_TO_XT_QUESTION_TITLE"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                XFileManager.CXFileManager.XFileManager.RestoreAssetItemWithMessage(_arg.ParentForm, lsmSN, page, bank, assetItems.ToArray());
                            }
                        }
                    }
                    // Reached whether or not anything was actually restored.
                    ret = true;
                }


            } catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Gets the default nearline.
        /// </summary>
        /// <param name="_directoryID">The _directory ID.</param>
        /// <returns></returns>
        private Boolean GetDefaultNearlineWithCache(out Int32 _directoryID)
        {
            // A single fixed key, 0, holds the one default nearline directory.
            Boolean ret = false;
            _directoryID = -1;

            try
            {
                if (m_DefaultNearlineCache.TryGetValue(0, ref _directoryID))
                    ret = true;
                else if (GetDefaultNearline(out _directoryID))
                {
                    ret = true;
                    // Only lookups that report success are stored. GetDefaultNearline also
                    // succeeds when no default row exists, so -1 can be cached here and then
                    // returned by every later call.
                    m_DefaultNearlineCache.Add(0, _directoryID);
                }
            }

            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
                ret = false;
            }

            return ret;
        }

        private Boolean GetDefaultNearline(out Int32 _directoryID)
        {
            // The result is false only on an exception. When no matching row is found, the method
            // still returns true with _directoryID at -1.
            Boolean ret = true;
            _directoryID = -1;

            try
            {
                // SelectFromDB runs on a Storage template with Default and Type set. When several
                // rows come back, the first one's DirectoryID is used.
                List<Storage> stoList = new Storage { Default = { Value = true }, Type = { Value = CIPRemoteConstants.StorageType.Nearline } }.SelectFromDB<Storage>(false);
                if (stoList != null && stoList.Count > 0)
                {
                    _directoryID = stoList[0].DirectoryID.Value;
                }
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Gets the default XT with cache.
        /// </summary>
        /// <param name="_arg">The _arg.</param>
        /// <param name="_lsmSerialNum">The _lsm serial num.</param>
        /// <returns></returns>
        private Boolean GetDefaultXTWithCache(DragDropArgument _arg, out Int32 _lsmSerialNum)
        {
            // The cache holds one entry per XT network. A destination that is not an XT root gives
            // false with -1 and leaves the cache untouched.
            Boolean ret = false;
            _lsmSerialNum = -1;
            Int32 xtNetwork = -1;

            try
            {
                if (this.DestIsXTRoot(_arg))
                {
                    xtNetwork = _arg.DestinationController.GetXTNetwork();
                    if (m_DefaultXTCache.TryGetValue(xtNetwork, ref _lsmSerialNum))
                        ret = true;
                    else if (GetDefaultXT(xtNetwork, out _lsmSerialNum))
                    {
                        ret = true;
                        // GetDefaultXT(Int32, ...) can succeed with -1 when no default exists, so
                        // -1 can be cached for a network and returned on later calls.
                        m_DefaultXTCache.Add(xtNetwork, _lsmSerialNum);
                    }
                }
            }
            
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Gets the default XT.
        /// </summary>
        /// <param name="_arg">The _arg.</param>
        /// <param name="_lsmSerialNum">The _lsm serial num.</param>
        /// <returns></returns>
        private Boolean GetDefaultXT(DragDropArgument _arg, out Int32 _lsmSerialNum)
        {
            // This is the uncached lookup used by PerformRestore. It returns false when the
            // destination is not an XT root or on an exception, and can return true with -1 when
            // the network has no default XT.
            Boolean ret = false;
            _lsmSerialNum = -1;
            Int32 xtNetwork = -1;

            try
            {
                if (this.DestIsXTRoot(_arg))
                {
                    xtNetwork = _arg.DestinationController.GetXTNetwork();
                    if (!GetDefaultXT(xtNetwork, out _lsmSerialNum))
                        _lsmSerialNum = -1;
                    else
                        ret = true;
                }
            }
            
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
            }

            return ret;
        }

        private Boolean GetDefaultXT(Int32 xtNetwork, out Int32 _lsmSerialNum)
        {
            // The result is false only on an exception. A negative network skips the query and
            // still returns true with -1.
            Boolean ret = true;
            _lsmSerialNum = -1;

            try
            {
                if (xtNetwork > -1)
                {
                    // The cast to UInt32 is only reached after the check above, so the network
                    // value is never negative here.
                    List<Storage> stoList = new Storage { Type = { Value = CIPRemoteConstants.StorageType.XT }, NetworkID = { Value = (UInt32)xtNetwork }, Default = { Value = true } }.SelectFromDB<Storage>(false);
                    if (stoList != null && stoList.Count > 0)
                    {
                        _lsmSerialNum = stoList[0].SerialNumber.Value;
                    }
                }
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
                ret = false;
            }

            return ret;
        }
               
        /// <summary>
        /// Gets the default page.
        /// </summary>
        /// <param name="_page">The _page.</param>
        /// <returns></returns>
        private Boolean GetDefaultPage(out Byte _page)
        {
            Boolean ret = false;
            CIpRemoteDb.CIpRemoteDb remoteDb = null;
            _page = 255;

            try
            {
                remoteDb = new CIpRemoteDb.CIpRemoteDb("GetDefaultPage", CDragDropManager.m_LogType);

                String defPage;
                // The stored parameter is read as text and parsed below.
                remoteDb.GetParameter("DefaultPageForClipRestore", out defPage);
                Byte page;

                // For example, "3" gives 3, while "300" or "abc" fail Byte.TryParse and give 255.
                // A null value also fails TryParse and gives 255.
                if (defPage == String.Empty || !Byte.TryParse(defPage, out page))
                    _page = 255;
                else
                    _page = page;
                // The result is true even when 255 was used as the fallback; only an exception
                // gives false.
                ret = true;
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
                ret = false;
            }
            finally
            {
                // The connection is destroyed in finally so that it is released on both the
                // success and failure paths. A failure while destroying it is only logged.
                try
                {
                    if (remoteDb != null)
                    {
                        remoteDb.Destroy();
                        remoteDb = null;
                    }
                }
                catch (Exception _Exp)
                {
                    Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
                }
            }

            return ret;
        }

        #region Drag and Drop Wizard

        /// <summary>
        /// Assets is a train.
        /// </summary>
        /// <param name="_assetID">The _asset ID.</param>
        /// <param name="_isTrain">if set to <c>true</c> [_is train].</param>
        /// <param name="_name">The _name.</param>
        /// <returns></returns>
        private Boolean AssetIsATrain(Int32 _assetID, out Boolean _isTrain, out String _name)
        {
            // The result tells whether the query ran with an OK code, not whether the asset is a
            // train. An asset with no matching item returns true with _isTrain false.
            Boolean ret = false;
            _isTrain = false;

            CIpRemoteDb.CIpRemoteDb remoteDb = null;
            object nameValue = null;
            _name = String.Empty;

            try
            {
                // check if any of the AssetItem is online or not
                remoteDb = new CIpRemoteDb.CIpRemoteDb("AssetIsATrain", CDragDropManager.m_LogType);

                // Looks for an online essence item of the asset that is flagged as a train, taking
                // the lowest Mode first. Its name is used in the callers' error messages.
                if (remoteDb.ExecScalar(ref nameValue,
                    "SELECT TOP 1 Name FROM AssetItem WHERE AssetID=@1 AND Type=@2 AND IsTrain=@3 AND Online=@4 ORDER BY Mode ASC",
                    true, _assetID, (Byte)CIPRemoteConstants.AssetItemType.Essence, true, (Byte)1) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    ret = true;

                    // A null or DBNull result means no such item exists, and _isTrain stays false.
                    if (nameValue != null && nameValue != System.DBNull.Value && nameValue is String)
                    {
                        _isTrain = true;
                        _name = (String)nameValue;
                    }
                }
            }
            catch (Exception _Exp)
            {
                // An exception leaves the result false, and callers then skip the object rather
                // than treat it as safe or as a train.
                Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
            }
            finally
            {
                try
                {
                    if (remoteDb != null)
                    {
                        remoteDb.Destroy();
                        remoteDb = null;
                    }
                }
                catch (Exception _Exp)
                {
                    Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
                }
            }

            return ret;
        }

        /// <summary>
        /// AssetItem is a train.
        /// </summary>
        /// <param name="_assetItemID">The _asset item ID.</param>
        /// <param name="_isTrain">if set to <c>true</c> [_is train].</param>
        /// <param name="_name">The _name.</param>
        /// <returns></returns>
        private Boolean AssetItemIsATrain(Int32 _assetItemID, out Boolean _isTrain, out String _name)
        {
            // This is the same check as AssetIsATrain, but for one asset item by its ID, so no
            // ordering is needed. It returns true when the query ran, with _isTrain showing the
            // outcome.
            Boolean ret = false;
            _isTrain = false;

            CIpRemoteDb.CIpRemoteDb remoteDb = null;
            object nameValue = null;
            _name = String.Empty;

            try
            {
                // check if any of the AssetItem is online or not
                remoteDb = new CIpRemoteDb.CIpRemoteDb("AssetItemIsATrain", CDragDropManager.m_LogType);

                // The query matches only an online essence item flagged as a train, so an offline
                // or non-essence item returns true with _isTrain false.
                if (remoteDb.ExecScalar(ref nameValue,
                    "SELECT TOP 1 Name FROM AssetItem WHERE ID=@1 AND Type=@2 AND IsTrain=@3 AND Online=@4",
                    true, _assetItemID, (Byte)CIPRemoteConstants.AssetItemType.Essence, true, (Byte)1) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    ret = true;
                    
                    if (nameValue != null && nameValue != System.DBNull.Value && nameValue is String)
                    {
                        _name = (String)nameValue;
                        _isTrain = true;
                    }
                }
            }
            catch (Exception _Exp)
            {
                // An exception leaves the result false; callers skip the item.
                Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
            }
            finally
            {
                try
                {
                    if (remoteDb != null)
                    {
                        remoteDb.Destroy();
                        remoteDb = null;
                    }
                }
                catch (Exception _Exp)
                {
                    Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
                }
            }

            return ret;
        }

        /// <summary>
        /// Performs the backup.
        /// </summary>
        /// <param name="_arg">The _arg.</param>
        /// <returns></returns>
        private Boolean PerformBackup(DragDropArgument _arg)
        {
            // The result is true once the target directory is found in the client tree, whatever
            // the user answers. It is false when no directory resolves, or on an exception.
            Boolean ret = false;

            List<Int32> assets = null;
            List<Int32> assetItems = null;
            String name;

            Int32 directoryID = -1;

            Boolean isTrain;

            try
            {
                directoryID = _arg.DestinationController.GetNearlineDirectoryID();
                // A destination directory ID of 0 or less falls back to the default nearline.
                // Because GetDefaultNearline also succeeds with -1 when no default exists, the
                // error below only appears after an exception. The no-default case ends up at -1
                // and is skipped silently, returning false.
                if (directoryID <= 0 && !GetDefaultNearline(out directoryID))
                {
                    directoryID = -1;
                    ErrorManager.CErrorManager.ErrorManager.AddError(_arg.ParentForm, "XFILEMANAGER_ERROR_NODEFAULTNEARLINEDEFINED");
                }

                if(directoryID != -1)
                {
                // The directory must be present in the client's directory tree, because its name
                // is shown in the confirmation.
                Directory dir = SdtiNetworkClient.Instance.DirectoryTree.Find(directoryID);
                if (dir != null)
                {
                    assets = new List<Int32>();
                    assetItems = new List<Int32>();

                    // sort the exchange objects
                    foreach(CExchangeObject obj in _arg.ExchangeObjects)
                    {
                        if(obj.Type == ExchangeObjectType.Asset)
                        {
                            // Each train is rejected on its own with its name in the error, and
                            // the rest of the selection still continues. Objects whose train check
                            // fails are dropped without a message.
                            if(AssetIsATrain(obj.PrimaryKey, out isTrain, out name))
                            {
                                if(isTrain)
                                    ErrorManager.CErrorManager.ErrorManager.AddError((Form)null, "DRAGDROPMANAGER_ERROR_CANNOTBACKUPAWHOLETRAIN", name);
                                else
                                    assets.Add(obj.PrimaryKey);
                            }
                        }
                        else if (obj.Type == ExchangeObjectType.AssetItem)
                        {
                            if(AssetItemIsATrain(obj.PrimaryKey, out isTrain, out name))
                            {
                                if(isTrain)
                                    ErrorManager.CErrorManager.ErrorManager.AddError((Form)null, "DRAGDROPMANAGER_ERROR_CANNOTBACKUPAWHOLETRAIN", name);
                                else
                                    assetItems.Add(obj.PrimaryKey);
                            }
                        }

                    }

                    // back up the assets.
                    if (assets.Count > 0)
                    {
                        // There is no silent mode here: each non-empty group asks for confirmation
                        // separately before being copied.
                        if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(_arg.ParentForm,
                            JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_BACKUP_TO_NL_QUESTION", assets.Count, dir.Name.Value),
                            JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_BACKUP_TO_NL_QUESTION_TITLE"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            XFileManager.CXFileManager.XFileManager.CopyAssetToDirectoryWithMessage(directoryID, _arg.ParentForm, assets.ToArray());
                        }
                    }

                    // back up the assets items
                    if (assetItems.Count > 0)
                    {
                        if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(_arg.ParentForm,
                            JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_BACKUP_TO_NL_QUESTION", assetItems.Count, dir.Name.Value),
                            JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_BACKUP_TO_NL_QUESTION_TITLE"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            XFileManager.CXFileManager.XFileManager.CopyAssetItemToDirectoryWithMessage(directoryID, _arg.ParentForm, assetItems.ToArray());
                        }
                    }
                    // Reached whether or not the user confirmed any copy.
                    ret = true;
                }
                }
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Gets the copy move action.
        /// </summary>
        /// <param name="_arg">The _arg.</param>
        /// <returns></returns>
        private CopyMoveAction GetCopyMoveAction(DragDropArgument _arg)
        {
            // Uses s_CopyMoveActionAllowed in preview mode, so under the Ask setting the result is
            // Ask and no dialog opens.
            return GetCopyMoveAction(_arg, s_CopyMoveActionAllowed, true);
        }

        /// <summary>
        /// Gets the copy move action.
        /// </summary>
        /// <param name="_arg">The _arg.</param>
        /// <param name="_AllowedActions">The _ allowed actions.</param>
        /// <param name="_Preview">if set to <c>true</c> [_ preview].</param>
        /// <returns></returns>
        private CopyMoveAction GetCopyMoveAction(DragDropArgument _arg, List<CopyMoveAction> _AllowedActions, Boolean _Preview)
        {
            Boolean silent;
            // Discards the silent flag for callers that do not need it.
            return GetCopyMoveAction(_arg, _AllowedActions, _Preview, out silent);
        }

        /// <summary>
        /// Decides copy or move from the user's PlayListCopyMove setting, the Ctrl key and the
        /// allowed actions. The result is None, Copy, Move or Ask, and Ask only comes back in
        /// preview under the Ask setting. _silentMode is true only under the Ask setting.
        /// </summary>
        private CopyMoveAction GetCopyMoveAction(DragDropArgument _arg, List<CopyMoveAction> _AllowedActions, Boolean _Preview, out Boolean _silentMode)
        {
            CopyMoveAction ret = CopyMoveAction.None;
            // CopyUp is the starting value passed by ref to GetUserSetting.
            CSettingList.PlayListCopyMove opType = CSettingList.PlayListCopyMove.CopyUp;
            Boolean cancel = false;
            Boolean copy = false;
            Boolean move = false;
            _silentMode = false;

            try
            {
                UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PlayListCopyMove, ref opType);

                // the preference is "ask every time"
                if (opType == CSettingList.PlayListCopyMove.Ask)
                {
                    _silentMode = true; 
                    // In preview both flags are set, so the result is Ask and the dialog is put
                    // off until the real drop.
                    if(_Preview)
                    {
                        copy = true;
                        move = true;
                    }
                    else
                    {
                        // show the copy move dialog box.

                        Boolean canCopy = _AllowedActions.Contains(CopyMoveAction.Copy);
                        Boolean canMove = _AllowedActions.Contains(CopyMoveAction.Move);

                        if (canCopy || canMove)
                        {
                            IpdClientDB.FormCopyMove d = new IpdClientDB.FormCopyMove(JallaDex.JallaDex.RsxMgr.GetString ("COPY"),
                                JallaDex.JallaDex.RsxMgr.GetString ("MOVE"), canCopy, canMove);

                            DialogResult dr = d.ShowDialog(_arg.ParentForm);

                            if (dr == DialogResult.Cancel)
                                cancel = true;

                            // Cancel sets the cancel flag, which overrides everything at the end.
                            // The "No" result means Move, and any other result means Copy.
                            move = ((dr == DialogResult.No));
                            copy = !move;
                        }
                        else
                        {
                            // When neither action is allowed, an error box is shown and the result
                            // is None.
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(_arg.ParentForm, JallaDex.JallaDex.RsxMgr.GetString ("DRAGDROP_CANNOT_COPYMOVE_TRAIN"),
                                JallaDex.JallaDex.RsxMgr.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            cancel = true;
                        }
                    }
                }
                else
                {
                    // For example, CopyUp without Ctrl gives copy and CopyUp with Ctrl gives move.
                    // MoveUp without Ctrl gives move and MoveUp with Ctrl gives copy. Any other
                    // setting value gives copy.
                    move = ((_arg.IsCtrlKeyPressed && (opType == CSettingList.PlayListCopyMove.CopyUp)) ||
                        (!_arg.IsCtrlKeyPressed && (opType == CSettingList.PlayListCopyMove.MoveUp)));
                    copy = !move;
                    if (move)
                    {
                        // A chosen action that is not allowed does not fall back to the other one:
                        // both flags end up false and the result is None.
                        if (!_AllowedActions.Contains(CopyMoveAction.Move))
                        {
                            ErrorManager.CErrorManager.ErrorManager.AddError(_arg.ParentForm, "GENERAL_ERROR_NOTALLOWED");
                            move = false;
                        }
                    }
                    else if (!_AllowedActions.Contains(CopyMoveAction.Copy))
                    {
                        ErrorManager.CErrorManager.ErrorManager.AddError(_arg.ParentForm, "GENERAL_ERROR_NOTALLOWED");
                        copy = false;
                    }

                }

                // Copy and move can only both be true in the preview path, which maps to Ask.
                if (cancel)
                    ret = CopyMoveAction.None;
                else if (copy && move)
                    ret = CopyMoveAction.Ask;
                else if (copy)
                    ret = CopyMoveAction.Copy;
                else if (move)
                    ret = CopyMoveAction.Move;
                else
                    ret = CopyMoveAction.None;

            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
                // Any exception gives None, so the drop does nothing.
                ret = CopyMoveAction.None;
            }

            return ret;
            
        }

        /// <summary>
        /// Gets the allowed action.
        /// </summary>
        /// <returns></returns>
        private List<CopyMoveAction> GetAllowedAction(DragDropArgument _arg)
        {
            // Starts with copy and move both allowed and narrows them object by object. An empty
            // selection gives [Copy, Move].
            List<CopyMoveAction> listResult = null;

            Boolean bCopyAllowed = true;
            Boolean bMoveAllowed = true;

            Boolean assetFound = false;

            try
            {
                listResult = new List<CopyMoveAction>();

                bCopyAllowed = true;
                bMoveAllowed = true;

                foreach (CExchangeObject obj in _arg.ExchangeObjects)
                {
                    if (obj.Type == ExchangeObjectType.AssetItem)
                    {
                        // Once a flag turns false, its permission calls are skipped for the
                        // remaining objects.
                        if (bCopyAllowed)
                        {
                            if (!UserManager.CUserManager.UserManager.CanI(ASSET_ITEM.COPY, obj.PrimaryKey))
                                bCopyAllowed = false;
                        }

                        if (bMoveAllowed)
                        {
                            if (!UserManager.CUserManager.UserManager.CanI(ASSET_ITEM.MOVE_TO_ANOTHER_ASSET, obj.PrimaryKey))
                                bMoveAllowed = false;
                        }
                    }
                    else if (obj.Type == ExchangeObjectType.Asset)
                    {
                        List<AssetItem> aiList;
                        // An asset is checked through its essence asset items, and each item must
                        // pass both permissions. An asset that has no essence items leaves the
                        // flags unchanged.
                        if (IpdDataObject.Asset.GetAssetItemFromAsset(obj.PrimaryKey,CIPRemoteConstants.AssetItemTypeModeFilter.EssenceOnly, out aiList))
                        {
                            foreach (AssetItem ai in aiList)
                            {
                                if (bCopyAllowed)
                                {
                                    if (!UserManager.CUserManager.UserManager.CanI(ASSET_ITEM.COPY, ai.ID.Value))
                                        bCopyAllowed = false;
                                }

                                if (bMoveAllowed)
                                {
                                    if (!UserManager.CUserManager.UserManager.CanI(ASSET_ITEM.MOVE_TO_ANOTHER_ASSET, ai.ID.Value))
                                        bMoveAllowed = false;
                                }
                            }
                        }
                        else
                        {
                            // A failed item lookup stops the scan. The list is then returned
                            // empty, and GetCopyMoveAction treats an empty list as neither action
                            // allowed.
                            assetFound = true;
                            break;
                        }
                    }

                    // Stops early when both actions are already refused, because no later object
                    // can restore them.
                    if (assetFound || (!bCopyAllowed && !bMoveAllowed))
                        break;
                }

                if(!assetFound)
                {
                    if (bCopyAllowed)
                        listResult.Add(CopyMoveAction.Copy);

                    if (bMoveAllowed)
                        listResult.Add(CopyMoveAction.Move);
                }

            }
            catch (Exception _Exp)
            {
                // An exception inside the loop returns the list still empty, because actions are
                // only added after the loop.
                Log.CLog.Log.AddException(CDragDropManager.m_LogType, _Exp);
            }

            return listResult;
        }

        /// <summary>
        /// Performs the copy clip.
        /// </summary>
        /// <param name="_arg">The _arg.</param>
        /// <returns></returns>
        private Boolean PerformCopyClip(DragDropArgument _arg)
        {
            // Delegates to the two-argument overload with false as the second argument.
            return PerformCopyClip(_arg, false);
        }
        #endregion
    }
}
