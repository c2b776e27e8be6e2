/*
 * Handles the after-effects of bin contents and bin rules. It clears or deletes a bin's
 * post-process rules, and it decides whether post-processing for given elements is recorded as
 * done at once or left not done and put on the shared treatment-request queue. It also removes
 * elements from a bin with client notification and history, and it applies a bin's post-process
 * XML: asset protection plus archive, send or copy actions. Both ApplyPostProcess and
 * AddApplyBinRules add to m_ListBinTreatmentRequest under m_lockListBinTreatmentRequest. The bin
 * hierarchy helpers share m_BinTree and m_BinHierarchy under m_LockBinTreeHierarchy, and
 * InitBinHierarchy creates both before any refresh can rebuild them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Threading;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Logic.LogicXFile;
using TORBETOR.IPDirector.Logic.LogicClip;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal partial class BinManager : MngtActionBase, ILogicPrivateBinManager
    {
        /// <summary>
        /// With _RemoveEntry true the bin's whole rules row is deleted. With false the row stays
        /// and only the asset, playlist and timeline post-process XML columns are set to null, so
        /// filters and validity dates survive. Exceptions are logged and not rethrown, so the
        /// caller cannot tell whether anything changed.
        /// </summary>
        public void PrivateDeletePostProcess(int _BinID, bool _RemoveEntry)
        {
            IDABinRules objBinRules = null;
            try
            {
                // Get BinRules attached to bin
                objBinRules = LoadBinRules(_BinID);
                // LoadBinRules returns null both when the bin has no rules and when loading fails,
                // and in either case nothing is deleted or cleared.
                if (objBinRules != null)
                {
                    if (_RemoveEntry == true)
                    {
                        // BinID is flagged as changed before the delete. Its value was already set
                        // when LoadBinRules built this object.
                        objBinRules.BinID.WasChanged = true;
                        objBinRules.DeleteFromDB();
                    }
                    else
                    {
                        // The three post-process columns are nulled on the object that was just
                        // loaded, so SaveIntoDB writes back every other field unchanged.
                        objBinRules.PlaylistPostProcess.IsNull = true;
                        objBinRules.AssetPostProcess.IsNull = true;
                        objBinRules.TimelinePostProcess.IsNull = true;
                        objBinRules.SaveIntoDB(false);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Chooses the PostProcessStatus stored for the elements. When m_UserManager is set the
        /// status is Done with nothing queued. Otherwise assets are checked against the database,
        /// and every non-asset type is marked NotDone and queued. For example, assets [10, 11] with
        /// a positive query result give NotDone and a queued ApplyPostProcess request carrying
        /// _BinID and _Type.
        /// </summary>
        public void ApplyPostProcess(int _BinID, CIPRemoteConstants.BinElemType _Type, List<int> _ElemIDs)
        {
            bool performedNow = false;
            try
            {
                if (m_UserManager != null)
                {
                    performedNow = true;
                }
                else
                {
                    if (_Type == CIPRemoteConstants.BinElemType.Asset)
                    {
                        // A positive returned value sends the elements to the queue. Zero, a
                        // negative value, no value or a failed query all fall through to Done.
                        var res = DAStatic.Instance.AssetItemStatic.GetNotYetCreatedAssetItemIDFromAssetIDList(_ElemIDs);
                        if (res.ReturnCode == ReturnCode.OK)
                        {
                            if (res.ReturnValue.HasValue)
                            {
                                if (res.ReturnValue.Value > 0)
                                {
                                    performedNow = false;
                                }
                                else
                                {
                                    performedNow = true;
                                }
                            }
                            else
                            {
                                performedNow = true;
                            }
                        }
                        else
                        {
                            performedNow = true;
                        }
                    }
                    else
                    {
                        performedNow = false;
                    }
                }
                if (performedNow == true)
                {
                    // Done is only written here. No post-process action runs in this method.
                    DAStatic.Instance.BinElemStatic.UpdatePostProcessStatus(_BinID, _ElemIDs, CIPRemoteConstants.PostProcessStatus.Done);
                }
                else
                {
                    // The NotDone status is stored before the request is queued, so anything that
                    // picks up the request already sees the elements as pending.
                    DAStatic.Instance.BinElemStatic.UpdatePostProcessStatus(_BinID, _ElemIDs, CIPRemoteConstants.PostProcessStatus.NotDone);

                    // The lock guards the queue that AddApplyBinRules also writes to. The trailing
                    // arguments (_BinID, then _Type) are kept with the request in this order.
                    lock(m_lockListBinTreatmentRequest)
                        m_ListBinTreatmentRequest.Add(LogicBinTreatmentRequestType.ApplyPostProcess, _ElemIDs, _BinID, _Type); 
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Thin wrapper that lets privateAutoPublishElem do the work and logs any exception instead
        /// of passing it to the caller.
        /// </summary>
        public void AutoPublishElem(int _BinID, CIPRemoteConstants.BinElemType _Type, List<int> _ElemIDs)
        {
            try
            {
                privateAutoPublishElem(_BinID, _Type, _ElemIDs);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Generic entry point to the treatment queue. _args is passed through untouched, so its
        /// count and order must match what the consumer of _type expects; ApplyPostProcess, for
        /// instance, passes bin ID then element type.
        /// </summary>
        public void AddApplyBinRules(
                                        LogicBinTreatmentRequestType _type,
                                        List<int> _ids,
                                        params object[] _args)
        {
            try
            {
                lock (m_lockListBinTreatmentRequest)
                {
                    m_ListBinTreatmentRequest.Add(_type, _ids, _args);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Remove the elements from the bin, update the database and notify the clients
        /// </summary>
        public ReturnCode RemoveElemFromBin(ILogicBin _bin, ILogicBinElem[] _elems, int _assetItemIDFromImportXML)
        {
            // Flow: check the bin and the element list, check the remove right and that all
            // elements share one type, delete each bin-element row, reorder the bin once,
            // broadcast one removal per deleted element, then record asset delete operations in
            // the media history.
            List<int> lstElemsToRemove = null;
            List<Guid> lstGuidsToRemove = null;
            Guid binGuid = Guid.Empty;
            Guid[] binElemsGuids = null;
            IDABinElem binElemToRemove = null;
            ILogicSubIDManagement LogicSubIDManagement = null;

            CIPRemoteConstants.BinElemType eElemType;
            // Starts as NOT_OK/-1, and each delete overwrites it. The returned code is therefore
            // that of the last element attempted, or NOT_OK when no delete was attempted.
            ReturnCodeGeneric<int> oReturnCodeGenericInt = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            try
            {
                // This else branch also runs for a bin whose ID is zero or negative, not only for
                // a null bin, and logs the same message.
                if ((_bin != null) && (_bin.ID.Value > 0))
                {
                    // An empty element array skips all work and returns NOT_OK without logging.
                    if (_elems.Length > 0)
                    {
                        int[] aBinIDsOfElems;
                        // Mixed element types make GetBinIDFromElems return false, so nothing is
                        // removed and NOT_OK is returned.
                        if (UserManager.CanI(DABIN.REMOVE_CLIP_FROM_BIN, _bin.ID.Value) &&
                            GetBinIDFromElems(_elems, out aBinIDsOfElems, out eElemType))
                        {
                            // A single data-access object is reused, with its key fields
                            // overwritten for each element before each delete.
                            binElemToRemove = DAFactory.Instance.CreateIDABinElem("RemoveElemFromBin");
                            lstElemsToRemove = new List<int>();
                            lstGuidsToRemove = new List<Guid>();
                            // binElemsGuids is read with the same index as _elems, so GetListGuid
                            // must return one GUID per element in the same order.
                            binElemsGuids = GetListGuid(_elems);
                            binGuid = DAStatic.Instance.BinStatic.GetGuidByID(_bin.ID.Value);
                            LogicSubIDManagement = FactoryPrivate.Instance.CreateILogicSubIDManagement();
                            // The sub-ID helper is primed with every requested ID and later
                            // queried only for the IDs whose delete succeeded.
                            LogicSubIDManagement.InitList(aBinIDsOfElems.ToList<int>(), eElemType);
                            for (int iElemIndex = 0; iElemIndex < _elems.Length; ++iElemIndex)
                            {
                                binElemToRemove.BinID.Value = _bin.ID.Value;
                                binElemToRemove.ElemID.Value = _elems[iElemIndex].ID.Value;
                                binElemToRemove.ElemType.Value = eElemType;
                                oReturnCodeGenericInt.ReturnCode = (ReturnCode)binElemToRemove.DeleteFromDB();
                                // Only elements whose row was actually deleted are kept.
                                // lstElemsToRemove and lstGuidsToRemove grow together, so their
                                // indexes stay paired for the broadcast loop.
                                if (oReturnCodeGenericInt == ReturnCode.OK)
                                {
                                    lstElemsToRemove.Add(_elems[iElemIndex].ID.Value);
                                    lstGuidsToRemove.Add(binElemsGuids[iElemIndex]);
                                }
                            }
                            // Reordering runs once after all deletes rather than per element. It
                            // runs even when every delete failed.
                            ReordonneAll(_bin.ID.Value, eElemType);
                            for (int i = 0; i < lstElemsToRemove.Count; ++i)
                            {
                                // Each successfully removed element gets its own broadcast, with
                                // its sub-IDs and sub-GUIDs and the bin's GUID.
                                LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify.BroadCastElemBinRemoved(lstElemsToRemove[i],
                                                                                               eElemType,
                                                                                               _bin.ID.Value,
                                                                                               LogicSubIDManagement.GetSubID(lstElemsToRemove[i]).ToArray(),
                                                                                               binGuid,
                                                                                               LogicSubIDManagement.GetSubGuid(lstElemsToRemove[i], lstGuidsToRemove[i]).ToArray());
                            }
                            // History is written only for assets, and it uses aBinIDsOfElems, the
                            // full requested ID list including any element whose delete failed.
                            if (eElemType == CIPRemoteConstants.BinElemType.Asset)
                            {
                                List<int> lstIntTmp = new List<int>();
                                lstIntTmp.AddRange(aBinIDsOfElems);

                                // The delete operations are built for the current user login.
                                // _assetItemIDFromImportXML is passed through unchanged.
                                List<IDAMediaItemHistory> lstOpeCreated = DAStatic.Instance.MediaItemHistoryStatic.GetOperationForAsset(lstIntTmp, CIPRemoteConstants.XmlUpdateOperationType.DELETE, UserManager.DAUserManager.UserLogin, _assetItemIDFromImportXML);
                                DAStatic.Instance.MediaItemHistoryStatic.AddOperation(lstOpeCreated, false, false);
                            }
                        }
                    }
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(s_LogType, string.Format ("BinManager - RemoveElemFromBin - bin is null"));
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return oReturnCodeGenericInt;
        }

        #region private methods

        /// <summary>
        /// Fetches bins below _ParentID, limited to the current user's rights when _UseUserRights
        /// is true. Returns null, not an empty array, on failure or when the query yields no list.
        /// </summary>
        private IDABin[] GetBins(int _ParentID, bool _UseUserRights)
        {
            IDABin[] results = null;
            int ParentLeft = -1;
            int ParentRight = -1;
            try
            {
                // A parent of -1 skips the nested-set lookup. A parent missing from m_BinTree also
                // leaves both bounds at -1.
                if (_ParentID != -1)
                {
                    IDABin ParentBin = m_BinTree.Find(_ParentID);
                    if (ParentBin != null)
                    {
                        // Left and Right are the parent's nested-set bounds. The data layer
                        // receives them together with the parent ID to select the subtree.
                        ParentLeft = ParentBin.Left.Value;
                        ParentRight = ParentBin.Right.Value;
                    }
                }
                ReturnCodeGeneric<List<IDABin>> retCode = DAStatic.Instance.BinStatic.GetBins(
                                                _ParentID,
                                                ParentLeft,
                                                ParentRight,
                                                (_UseUserRights == true ? UserManager.DAUserManager : null));
                if (retCode == ReturnCode.OK)
                {
                    if (retCode.ReturnValue != null)
                    {
                        results = retCode.ReturnValue.ToArray();
                    }
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return results;
        }

        /// <summary>
        /// Returns a loaded rules object, or null when the bin has no rules, when the load does not
        /// return OK, or when an exception is logged.
        /// </summary>
        private IDABinRules LoadBinRules(int _BinID)
        {
            IDABinRules objResult = null;
            try
            {
                // Checking that rules exist first avoids creating and loading an object for bins
                // without a rules row.
                if (ExistBinRules(_BinID) != null)
                {
                    objResult = DAFactory.Instance.CreateIDABinRules("LogicBin");
                    objResult.BinID.Value = _BinID;
                    if (objResult.LoadFromDB(false) != ReturnCode.OK)
                    {
                        objResult = null;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return objResult;
        }

        /// <summary>
        /// Applies the stored post-process XML of one bin to the given elements of one type. It
        /// runs only when rules load and the relevance date falls within ValidityFrom to
        /// ValidityTo. The root's Protect attribute is handled first, then each destination under
        /// SendTo. Any exception, such as a malformed destination, is logged and ends processing of
        /// the remaining destinations.
        /// </summary>
        private void privateApplyPostProcess(int _BinID, CIPRemoteConstants.BinElemType _Type, List<int> _ElemIDs)
        {
            //Check the XmlDocument <ValidityFrom/ValidityTo 
            DateTime relevanceDate = DateTime.Now;
            bool protectOneClip = false;
            XmlNode eRoot = null;
            XmlNode sendTo = null;
            IDABinRules objBinRules = null;
            XmlDocument oPostProcessXmlDoc = null;

            try
            {
                // The relevance date comes from GetBinRulesRelevantDate; the DateTime.Now set at
                // declaration is only a fallback if this call throws.
                relevanceDate = GetBinRulesRelevantDate();

                objBinRules = DAFactory.Instance.CreateIDABinRules("privateApplyPostProcess");
                objBinRules.BinID.Value = _BinID;
                if (objBinRules.LoadFromDB(false) == ReturnCode.OK)
                {
                    // Both bounds are inclusive. For example, a window from 1 to 31 of a month
                    // with a relevance date exactly on day 31 still applies.
                    if (objBinRules.ValidityFrom.Value <= relevanceDate && objBinRules.ValidityTo.Value >= relevanceDate)
                    {
                        oPostProcessXmlDoc = new XmlDocument();
                        // With XmlResolver set to null, LoadXml does not fetch external DTDs or
                        // entities referenced by the rule XML.
                        oPostProcessXmlDoc.XmlResolver = null;
                        switch (_Type)
                        {
                            case CIPRemoteConstants.BinElemType.Asset:
                                // Null or blank XML leaves the document empty, so the ChildNodes
                                // check below skips all processing for that type.
                                if (!objBinRules.AssetPostProcess.IsNull && objBinRules.AssetPostProcess.Value.Trim() != "")
                                {
                                    oPostProcessXmlDoc.LoadXml(objBinRules.AssetPostProcess.Value);
                                }
                                break;
                            case CIPRemoteConstants.BinElemType.Playlist:
                                if (!objBinRules.PlaylistPostProcess.IsNull && objBinRules.PlaylistPostProcess.Value.Trim() != "")
                                {
                                    oPostProcessXmlDoc.LoadXml(objBinRules.PlaylistPostProcess.Value);
                                }
                                break;
                            case CIPRemoteConstants.BinElemType.Timeline:
                                if (!objBinRules.TimelinePostProcess.IsNull && objBinRules.TimelinePostProcess.Value.Trim() != "")
                                {
                                    oPostProcessXmlDoc.LoadXml(objBinRules.TimelinePostProcess.Value);
                                }
                                break;
                            default:
                                break;
                        }

                        //Extract the contents of root node
                        if (oPostProcessXmlDoc.ChildNodes.Count > 0)
                        {
                            // The document's first child node is used as the root. Its attributes
                            // carry Protect and its child nodes carry SendTo.
                            eRoot = oPostProcessXmlDoc.ChildNodes[0];
                            if (eRoot != null)
                            {
                                #region 'Protect attribute
                                //For the moment, only aset can be protected, protection means here "set protected status to HI"
                                for (int iAttrIndex = 0; iAttrIndex < eRoot.Attributes.Count; iAttrIndex++)
                                {
                                    // Only the Protect attribute is recognised here, and it
                                    // affects assets only. Other attributes are ignored.
                                    switch (eRoot.Attributes[iAttrIndex].Name)
                                    {
                                        case "Protect":
                                            if (_Type == CIPRemoteConstants.BinElemType.Asset)
                                            {
                                                // Compared against bool.TrueString ("True") as an
                                                // exact, case-sensitive string, so a value such as
                                                // "true" does not trigger protection.
                                                if (eRoot.Attributes[iAttrIndex].Value == bool.TrueString)
                                                {
                                                    for (int iAssetIndex = 0; iAssetIndex < _ElemIDs.Count; iAssetIndex++)
                                                    {
                                                        // Only the first asset item of each asset is
                                                        // protected. Assets with no item, or where the query
                                                        // fails, are skipped.
                                                        ReturnCodeGeneric<int?> assetItemIDFromAssetID = DAStatic.Instance.AssetItemStatic.GetFirstAssetItemIDFromAssetID(_ElemIDs[iAssetIndex]);
                                                        if (assetItemIDFromAssetID == ReturnCode.OK)
                                                        {
                                                            if (assetItemIDFromAssetID.ReturnValue.HasValue)
                                                            {
                                                                // Protection is a two-step action: create the check
                                                                // object, then execute it only if the check
                                                                // succeeded.
                                                                ReturnCodeGeneric<ILogicSetClipProtectedStatusCheck> checkProtectStatusAction = LogicStaticInternal.Instance.ClipManager.CreateSetClipProtectedStatusAction(
                                                                    assetItemIDFromAssetID.ReturnValue.Value,
                                                                    CIPRemoteConstants.LsmClipProtectedStatus.HIGH_RES,
                                                                    true);

                                                                if (checkProtectStatusAction)
                                                                {
                                                                    ReturnCodeGeneric<ILogicSetClipProtectedStatusExecute> resultProtectStatus = LogicStaticInternal.Instance.ClipManager.Execute(checkProtectStatusAction.ReturnValue);
                                                                    if ((bool)resultProtectStatus)
                                                                    {
                                                                        // protectOneClip becomes true as soon as any one
                                                                        // protection executes successfully. It later decides
                                                                        // whether the archive step waits before starting.
                                                                        if (!protectOneClip)
                                                                            protectOneClip = true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                #endregion
                                //Analyse the contents: search for the node SendTo
                                for (int iChildIndex = 0; iChildIndex < eRoot.ChildNodes.Count; iChildIndex++)
                                {
                                    // Only child nodes named SendTo are processed. Each of their
                                    // children describes one destination.
                                    switch (eRoot.ChildNodes[iChildIndex].Name)
                                    {
                                        case "SendTo":
                                            string[] tbIDandDestType = new string[0];
                                            sendTo = eRoot.ChildNodes[iChildIndex];
                                            for (int iDestIndex = 0; iDestIndex < sendTo.ChildNodes.Count; iDestIndex++)
                                            {
                                                // The first attribute of each destination is split
                                                // on '#' into a destination type name and a number.
                                                // For example "ARCHIVE#3" gives ["ARCHIVE", "3"].
                                                // Values that do not split into exactly two parts
                                                // are ignored.
                                                tbIDandDestType = sendTo.ChildNodes[iDestIndex].Attributes[0].Value.Split('#');
                                                if (tbIDandDestType.Length == 2)
                                                {
                                                    // Enum.Parse throws on an unknown type name. The
                                                    // outer catch logs it, so the remaining destinations
                                                    // are not processed.
                                                    switch ((CIPRemoteConstants.VtrBatchItemSentToType)Enum.Parse(typeof(CIPRemoteConstants.VtrBatchItemSentToType), tbIDandDestType[0]))
                                                    {
                                                        // The number after '#' is not used for ARCHIVE.
                                                        // Assets and playlists both go to default archive
                                                        // actions.
                                                        case CIPRemoteConstants.VtrBatchItemSentToType.ARCHIVE:
                                                            //For now we want to archive only to the archive default xml unit
                                                            switch (_Type)
                                                            {
                                                                case CIPRemoteConstants.BinElemType.Asset:
                                                                    List<IDAAssetItem> lstHighResAssetItem = new List<IDAAssetItem>();
                                                                    foreach (int iAssetID in _ElemIDs)
                                                                    {
                                                                        // For each asset a query object is set with the
                                                                        // asset ID and the NOT_YET_CREATED online status,
                                                                        // and every row SelectFromDB returns is gathered. A
                                                                        // failed select skips that asset.
                                                                        IDAAssetItem assetItem = DAFactory.Instance.CreateIDAAssetItem("privateApplyPostProcess");
                                                                        assetItem.AssetID.Value = iAssetID;
                                                                        assetItem.Online.Value = CIPRemoteConstants.OnlineStatus.NOT_YET_CREATED;
                                                                        ReturnCodeGeneric<List<IDAAssetItem>> selectResult = assetItem.SelectFromDB(false);
                                                                        if (selectResult == ReturnCode.OK)
                                                                        {
                                                                            lstHighResAssetItem.AddRange(selectResult.ReturnValue);
                                                                        }
                                                                    }

                                                                    // The wait runs only when at least one protection
                                                                    // succeeded, and it blocks the current thread.
                                                                    if (protectOneClip)
                                                                    {
                                                                        //The clip protect tries to batch all protection orders but this is too quick
                                                                        //and LSM seems to take the last order only so we wait 2,5 seconds to be sure
                                                                        //all protect orders have been done
                                                                        Thread.Sleep(2500);
                                                                    }

                                                                    // The archive action gets the IDs of the gathered
                                                                    // asset items, not the asset IDs. The list may be
                                                                    // empty.
                                                                    ReturnCodeGeneric<ILogicArchiveDefaultCheck> checkArchiveDefaultAction = LogicStaticInternal.Instance.XFile.CreateArchiveDefaultAction(
                                                                        false,
                                                                        lstHighResAssetItem.Select(
                                                                        ai =>
                                                                            {
                                                                                return ai.ID.Value;
                                                                            }).ToArray());

                                                                    // The action runs only when the creation result
                                                                    // exists and is OK. The result of Execute is not
                                                                    // checked.
                                                                    if (checkArchiveDefaultAction != null)
                                                                    {
                                                                        if (checkArchiveDefaultAction == ReturnCode.OK)
                                                                        {
                                                                            LogicStaticInternal.Instance.XFile.Execute(checkArchiveDefaultAction.ReturnValue);
                                                                        }
                                                                    }
                                                                    break;
                                                                case CIPRemoteConstants.BinElemType.Playlist:
                                                                    // Playlist archiving targets the default XML unit's
                                                                    // ID with the current user's ID.
                                                                    int iDefaultXmlUnitID = LogicStaticInternal.Instance.XFile.GetDefaultXMLUnit().ID.Value;
                                                                    ReturnCodeGeneric<ILogicArchivePlayListCheck> archivePlayListAction = LogicStaticInternal.Instance.XFile.CreateArchivePlayListAction(
                                                                                                                            iDefaultXmlUnitID,
                                                                                                                            Guid.Empty,
                                                                                                                            CIPRemoteConstants.DragDropItemType.Playlist,
                                                                                                                            false,
                                                                                                                            true,
                                                                                                                            null,// Dictionary<int, TimeCode> i_StartDic,
                                                                                                                            null,// string _DestPath,
                                                                                                                            UserManager.UserID,
                                                                                                                            _ElemIDs.ToArray());
                                                                    if (archivePlayListAction != null)
                                                                    {
                                                                        if (archivePlayListAction == ReturnCode.OK)
                                                                        {
                                                                            LogicStaticInternal.Instance.XFile.Execute(archivePlayListAction.ReturnValue);
                                                                        }
                                                                    }
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                            break;
                                                        case CIPRemoteConstants.VtrBatchItemSentToType.PLAYLIST:
                                                        case CIPRemoteConstants.VtrBatchItemSentToType.MULTIPLAYLIST:
                                                        case CIPRemoteConstants.VtrBatchItemSentToType.MULTIRECORD:
                                                        case CIPRemoteConstants.VtrBatchItemSentToType.ONAIR:
                                                        case CIPRemoteConstants.VtrBatchItemSentToType.PURGE:
                                                        case CIPRemoteConstants.VtrBatchItemSentToType.EXPORT:
                                                        case CIPRemoteConstants.VtrBatchItemSentToType.MSCENERECORD:
                                                            switch (_Type)
                                                            {
                                                                case CIPRemoteConstants.BinElemType.Asset:
                                                                    // For these destination types the number after '#'
                                                                    // is the destination ID. Convert.ToInt32 throws on a
                                                                    // non-numeric value, which the outer catch logs.
                                                                    ReturnCodeGeneric<ILogicArchiveAssetCheck> archiveAssetAction = LogicStaticInternal.Instance.XFile.CreateArchiveAssetAction(
                                                                                                                    Convert.ToInt32(tbIDandDestType[1]),
                                                                                                                    Guid.Empty,
                                                                                                                    -1,
                                                                                                                    null,// i_TCIn
                                                                                                                    null,// i_TCOut,
                                                                                                                    true,
                                                                                                                    null,// _DestPath
                                                                                                                    _ElemIDs.ToArray());
                                                                    if (archiveAssetAction != null)
                                                                    {
                                                                        if (archiveAssetAction == ReturnCode.OK)
                                                                        {
                                                                            LogicStaticInternal.Instance.XFile.Execute(archiveAssetAction.ReturnValue);
                                                                        }
                                                                    }
                                                                    break;
                                                                case CIPRemoteConstants.BinElemType.Playlist:
                                                                    ReturnCodeGeneric<ILogicArchivePlayListCheck> archivePlayListAction = LogicStaticInternal.Instance.XFile.CreateArchivePlayListAction(
                                                                                                                            Convert.ToInt32(tbIDandDestType[1]),
                                                                                                                            Guid.Empty,
                                                                                                                            CIPRemoteConstants.DragDropItemType.Playlist,
                                                                                                                            false,
                                                                                                                            true,
                                                                                                                            null,// Dictionary<int, TimeCode> i_StartDic,
                                                                                                                            null,// string _DestPath,
                                                                                                                            UserManager.UserID,
                                                                                                                            _ElemIDs.ToArray());
                                                                    if (archivePlayListAction != null)
                                                                    {
                                                                        if (archivePlayListAction == ReturnCode.OK)
                                                                        {
                                                                            LogicStaticInternal.Instance.XFile.Execute(archivePlayListAction.ReturnValue);
                                                                        }
                                                                    }
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                            break;
                                                        // OPENMXF copies assets to the numbered destination.
                                                        // Other element types are ignored for this
                                                        // destination.
                                                        case CIPRemoteConstants.VtrBatchItemSentToType.OPENMXF:
                                                            if (_Type == CIPRemoteConstants.BinElemType.Asset)
                                                            {
                                                                ReturnCodeGeneric<ILogicCopyAssetToDirectoryCheck> copyAssetToDirectoryAction = LogicStaticInternal.Instance.XFile.CreateCopyAssetToDirectoryAction(
                                                                                                                    Convert.ToInt32(tbIDandDestType[1]),
                                                                                                                    null,//Ref in time code
                                                                                                                    null,//Ref out time code
                                                                                                                    true, //Set destination time codes
                                                                                                                    false,// Is smoothing cache
                                                                                                                    _ElemIDs.ToArray());
                                                                if (copyAssetToDirectoryAction != null)
                                                                {
                                                                    if (copyAssetToDirectoryAction == ReturnCode.OK)
                                                                    {
                                                                        LogicStaticInternal.Instance.XFile.Execute(copyAssetToDirectoryAction.ReturnValue);
                                                                    }
                                                                }
                                                            }
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                }
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Re-arms the timer to fire once after 1000 ms with no repeat (-1). Calling it again
        /// before it fires moves the firing time forward, so a burst of calls leads to one refresh.
        /// Nothing happens when the timer is null.
        /// </summary>
        private void RestartTimer()
        {
            try
            {
                if (m_RefreshHierachyChangedTimer != null)
                {
                    m_RefreshHierachyChangedTimer.Change(1000, -1);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Under m_LockBinTreeHierarchy, creates the data tree and the logic tree only on the first
        /// call, then refreshes on every call. _AsyncInit is passed to RefreshNestedSetTree.
        /// </summary>
        private void InitBinHierarchy(ILogicUserManager _userManager, bool _AsyncInit)
        {
            ILogicUserManagerInternal userManagerInternal = _userManager as ILogicUserManagerInternal;
            try
            {
                lock (m_LockBinTreeHierarchy)
                {
                    if (m_BinTree == null)
                    {
                        // The data tree is bound to the internal user manager supplied on that
                        // first call. Later calls keep the existing tree.
                        m_BinTree = DAFactory.Instance.CreateIDABinTree("InitBinHierarchy", userManagerInternal.DAUserManager);
                        m_BinHierarchy = LogicFactoryInternal.Instance.CreateILogicNestedSetTree<ILogicBin, ILogicInternalBin, IDABin>("BinManager");
                    }
                    RefreshNestedSetTree(_AsyncInit);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Rebuilds m_BinHierarchy from m_BinTree and renames the root "Bins". It takes no lock
        /// itself; RefreshNestedSetTreeQueue calls it while holding m_LockBinTreeHierarchy.
        /// </summary>
        private void RefreshLogicHierarchy()
        {
            try
            {
                m_BinHierarchy.From(m_BinTree);
                m_BinHierarchy.Root.Item.Name.Value = "Bins";
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Reloads the data tree and, only when RefreshFromDB reports true, rebuilds the logic tree
        /// and raises the hierarchy-changed notification. Both happen inside the lock, so readers
        /// never see the two trees out of step.
        /// </summary>
        private void RefreshNestedSetTreeQueue()
        {
            try
            {
                lock (m_LockBinTreeHierarchy)
                {
                    if (m_BinTree.RefreshFromDB())
                    {
                        RefreshLogicHierarchy();
                        PerformBinHierarchyChanged(this);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }
        #region bin elements and rules
        /// <summary>
        /// Gives the IDs of the elements and their element type; false when there is no element
        /// or when they are not all of one type.
        /// </summary>
        public bool GetBinIDFromElems(ILogicBinElem[] _elems, out int[] _elemIDs, out CIPRemoteConstants.BinElemType _type)
        {
            // Both outputs are set before any return, so callers always get defined values, even
            // on false.
            _elemIDs = null;
            _type = default(CIPRemoteConstants.BinElemType);
            if (_elems == null || _elems.Length == 0)
            {
                return false;
            }
            // The first element's type is the reference. For example, an asset followed by a
            // playlist returns false at i = 1.
            _type = _elems[0].BinElemType;
            int[] ids = new int[_elems.Length];
            for (int i = 0; i < _elems.Length; i++)
            {
                if (_elems[i].BinElemType != _type)
                {
                    // On a type mismatch _elemIDs stays null but _type keeps the first element's
                    // type.
                    return false;
                }
                ids[i] = _elems[i].ID.Value;
            }
            _elemIDs = ids;
            return true;
        }

        /// <summary>
        /// Writes the bin's rules row (updated, or inserted when the bin has none yet).
        /// </summary>
        public ReturnCode SaveData(ILogicInternalBinRules _logicBinRules)
        {
            // Stays NOT_OK if anything throws before the save; otherwise it is the result of
            // SaveIntoDB.
            ReturnCode returnValue = ReturnCode.NOT_OK;
            try
            {
                ILogicBinEnumConversionStatic conversion = LogicStaticInternal.Instance.BinEnumConversion;
                IDABinRules objBinRules = DAFactory.Instance.CreateIDABinRules("SaveData");
                objBinRules.BinID.CopyFrom(_logicBinRules.BinID);
                // The filter and post-process flags are converted from the logic enum to the
                // data-access enum. The other fields are copied directly.
                objBinRules.IsFilter.CopyFrom<LogicBinRulesFilter>(_logicBinRules.IsFilter, conversion.ConvertDAeBinRulesFilter);
                objBinRules.IsPostProcess.CopyFrom<LogicBinRulesFilter>(_logicBinRules.IsPostProcess, conversion.ConvertDAeBinRulesFilter);
                objBinRules.KeywordRecursive.CopyFrom(_logicBinRules.KeywordRecursive);
                objBinRules.ValidityFrom.CopyFrom(_logicBinRules.ValidityFrom);
                objBinRules.ValidityTo.CopyFrom(_logicBinRules.ValidityTo);
                objBinRules.AssetPostProcess.CopyFrom(_logicBinRules.AssetPostProcess);
                objBinRules.AssetQuickTCSearch.CopyFrom(_logicBinRules.AssetQuickTCSearch);
                objBinRules.AssetQuickTextSearch.CopyFrom(_logicBinRules.AssetQuickTextSearch);
                // Each SQL request becomes null when the logic request is null or is not the
                // internal request type.
                objBinRules.AssetSQLRequest = ToDAFilterRequest(_logicBinRules.AssetRequestSQL);
                objBinRules.PlaylistPostProcess.CopyFrom(_logicBinRules.PlaylistPostProcess);
                objBinRules.PlaylistQuickTCSearch.CopyFrom(_logicBinRules.PlaylistQuickTCSearch);
                objBinRules.PlaylistQuickTextSearch.CopyFrom(_logicBinRules.PlaylistQuickTextSearch);
                objBinRules.PlaylistSQLRequest = ToDAFilterRequest(_logicBinRules.PlaylistRequestSQL);
                objBinRules.TimelinePostProcess.CopyFrom(_logicBinRules.TimelinePostProcess);
                objBinRules.TimelineQuickTCSearch.CopyFrom(_logicBinRules.TimelineQuickTCSearch);
                objBinRules.TimelineQuickTextSearch.CopyFrom(_logicBinRules.TimelineQuickTextSearch);
                objBinRules.TimelineSQLRequest = ToDAFilterRequest(_logicBinRules.TimelineRequestSQL);
                returnValue = objBinRules.SaveIntoDB(false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return returnValue;
        }

        /// <summary>
        /// Converts a logic filter request to its data-access form. Null, or any request not
        /// implementing ILogicFilterRequestInternal, gives null.
        /// </summary>
        private static DataAccess.DAFilter.IDAFilterRequest ToDAFilterRequest(ILogicFilterRequest _request)
        {
            ILogicFilterRequestInternal request = _request as ILogicFilterRequestInternal;
            return request == null ? null : request.To();
        }
        #endregion bin elements and rules

        #endregion private methods
    }
}
