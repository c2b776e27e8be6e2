/*
 * Deletes a bin together with the clips and packages it holds, in two phases. CheckParams builds a
 * yes/no question for the bin and, for each clip the current user owns, nests that clip's own
 * delete questions under the YES answer, recording in ParamsGuid which guid stands for which (bin,
 * clip, item) triple. Execute reads the bin answer, rebuilds each owned clip's delete action,
 * copies the user's earlier answers onto it through those triples, deletes owned clips and
 * packages, and only unlinks those not owned by the current user. The bin itself is flagged for
 * deletion only if every owned clip was deleted without error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicClip;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicEdl;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /// <summary>
    /// Execute relies on the QueryList and ParamsGuid that CheckParams filled, so the answered
    /// check returned by CheckParams is what must be handed to Execute.
    /// </summary>
    internal class DeleteBinAndClipsAction : ActionBase<ILogicDeleteBinAndClipsParams, ILogicActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams>, ILogicDeleteBinAndClipsExecute, ILogicDeleteBinAndClipsQueryParams, ILogicPrivateBinManager>, ILogicDeleteBinAndClipsAction
    {
        /// <summary>
        /// Category under which exceptions are logged; Execute also passes it as the first argument
        /// when building bin element entries.
        /// </summary>
        protected string m_LogType = "DeleteBinAndClipsAction";

        public ReturnCodeGeneric<ILogicDeleteBinAndClipsParams> CreateParams(ILogicBin _bin)
        {
            ReturnCodeGeneric<ILogicDeleteBinAndClipsParams> rcgRetValue = CreateReturnParams("DeleteBinAndClipsAction - CreateParams");

            try
            {
                // The code is set to OK only when the base created a params object; on exception
                // the failure is logged and the result keeps whatever code CreateReturnParams gave
                // it.
                if (rcgRetValue.ReturnValue != null)
                {
                    rcgRetValue.ReturnValue.Bin = _bin;
                    rcgRetValue.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            return rcgRetValue;
        }

        public override ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams>> CheckParams(ILogicPrivateBinManager _manager, ILogicDeleteBinAndClipsParams _params)
        {
            ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams>> rcgRetValue = CreateReturnCheck("DeleteBinAndClipsAction - Execute", _params);
            ILogicQuery logicQuery = null;

            try
            {
                if (rcgRetValue.ReturnValue != null)
                {
                    // Bin must be set: a null Bin throws here and ends in the catch below, which
                    // logs and returns without setting OK.
                    int logicBinID = _params.Bin.ID.Value;

                    // Delete element that are not locked by somebody else
                    Guid guidDeleteBinDeleteClips = Guid.NewGuid();
                    // guidDeleteBinDeleteClips tags the bin question and every nested clip
                    // question, and is stored under the bin-level key at the end, so all of them
                    // trace back to this one request.
                    logicQuery = LogicFactory.Instance.CreateILogicQuery("DeleteBin:CheckParams", LogicActionGuid.Query.LogicBin_DeleteBinAndClips);
                    // YES and NO are the two answers to the bin question; Execute proceeds only on
                    // YES.
                    logicQuery.AnswerList.Add(LogicFactory.Instance.CreateILogicAnswerItem("DeleteBin:CheckParams", InfraStaticPublic.Instance.RessourceStringManagement.GetString("YES"), true, false, false, LogicActionGuid.Answer.General_YES));
                    logicQuery.AnswerList.Add(LogicFactory.Instance.CreateILogicAnswerItem("DeleteBin:CheckParams", InfraStaticPublic.Instance.RessourceStringManagement.GetString("NO"), false, true, false, LogicActionGuid.Answer.General_NO));

                    ILogicQueryItem logicQueryItem = LogicFactory.Instance.CreateILogicQueryItem("DeleteBin:CheckParams", InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_INFOMSG_REMOVE_BIN_TITLE"), InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_INFOMSG_REMOVE_BIN"));
                    logicQueryItem.ListParams.Add(guidDeleteBinDeleteClips);
                    logicQuery.QueryList.Add(logicQueryItem);
                    rcgRetValue.ReturnValue.QueryList.Add(logicQuery);

                    // Clip questions go into this list, attached as the sub-queries of the YES
                    // answer; Execute later reads the user's answers back from it.
                    List<ILogicQuery> lstLogicQuery = new List<ILogicQuery>();
                    logicQuery.SubQueryList.Add(LogicActionGuid.Answer.General_YES, lstLogicQuery);

                    // A null or empty list skips the clip loop, leaving only the bin question and
                    // the bin-level entry.
                    List<int> lstBinElem = _manager.GetElement(logicBinID, CIPRemoteConstants.BinElemType.CLIPS, true);   // parameter true = no secondary bin

                    // make the check for asset
                    if (lstBinElem != null && lstBinElem.Count > 0)
                    {
                        foreach (int assetID in lstBinElem)
                        {
                            // Check if the asset is owner by me Because the action doesnt support asset lock by someone else
                            ReturnCodeGeneric<ILogicUser> rcClipOwner = LogicStaticInternal.Instance.UserManagerStatic.GetOwnerOfElement(LogicElements.CLIP, assetID);
                            // Clips whose owner lookup fails or that belong to another user get no
                            // questions here; Execute only unlinks them from the bin.
                            if (rcClipOwner && rcClipOwner.ReturnValue.ID.Value == _manager.UserManager.UserID)
                            {
                                // delete the asset
                                ReturnCodeGeneric<ILogicDeleteAssetCheck> rcgCheckAsset = LogicStatic.Instance.ClipManager.CreateDeleteAssetAction(assetID, (byte)0, null, false, false);

                                // The clip's questions are merged into the YES sub-list, so the
                                // user answers them together with the bin question.
                                MergeQuery(lstLogicQuery, rcgCheckAsset.ReturnValue.QueryList);

                                // change the listParam of all query of delete clip
                                // and add it on our deletebin query
                                foreach (ILogicQuery query in rcgCheckAsset.ReturnValue.QueryList)
                                {
                                    foreach (ILogicQueryItem queryItem in query.QueryList)
                                    {
                                        queryItem.ListParams.Add(guidDeleteBinDeleteClips);
                                    }
                                }
                                foreach (KeyValuePair<int, Guid> GuidParam in rcgCheckAsset.ReturnValue.ParamsGuid)
                                {
                                    // Each clip-level guid is recorded under the triple (bin,
                                    // clip, key from the clip's own ParamsGuid), the same triple
                                    // Execute rebuilds to find it again. Example: bin 5, clip 42,
                                    // entry 7 -> G1 is stored as (5, 42, 7) -> G1.
                                    rcgRetValue.ReturnValue.ParamsGuid.Add(FactoryPrivate.Instance.CreateILogicDeleteBinAndClipsQueryParams(logicBinID, assetID, GuidParam.Key), GuidParam.Value);
                                }
                            }
                        }
                    }

                    // -1 in both clip fields marks the entry for the bin question itself.
                    rcgRetValue.ReturnValue.ParamsGuid.Add(FactoryPrivate.Instance.CreateILogicDeleteBinAndClipsQueryParams(logicBinID, -1, -1), guidDeleteBinDeleteClips);

                    rcgRetValue.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            return rcgRetValue;
        }


        public override ReturnCodeGeneric<ILogicDeleteBinAndClipsExecute> Execute(ILogicPrivateBinManager _manager, ILogicActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams> _checkParams)
        {
            ReturnCodeGeneric<ILogicDeleteBinAndClipsExecute> rcRetValue = CreateReturnExecute("DeleteBinAndClipsAction - Execute", _checkParams);

            // Defaults to YES: if GetAnswer finds no answer for the bin question, the deletion
            // still goes ahead.
            Guid guidAnswer = LogicActionGuid.Answer.General_YES;
            // Set when any owned clip fails to build or run its delete action; it keeps the bin
            // from being flagged for deletion. Package and unlink outcomes do not set it.
            bool bIsError = false;

            try
            {
                ReturnCodeGeneric<Guid> rcRetAnswer = GetAnswer(_checkParams.QueryList, LogicActionGuid.Query.LogicBin_DeleteBinAndClips);
                if (rcRetAnswer)
                {
                    guidAnswer = rcRetAnswer.ReturnValue;
                }

                // we ignore all other answer.
                if (guidAnswer == LogicActionGuid.Answer.General_YES)
                {
                    // we delete all the selected bin's item
                    List<int> lstElement = _manager.GetElement(_checkParams.Params.Bin.ID.Value, CIPRemoteConstants.BinElemType.CLIPS, true);   // parameter true = ignore user rights, as in CheckParams

                    // we got elem
                    if (lstElement != null && lstElement.Count > 0)
                    {
                        // Clips are read again rather than taken from the check, so ownership is
                        // decided on the current bin contents: owned clips are deleted, all others
                        // unlinked.
                        List<int> lstClipOwned = new List<int>();
                        List<int> lstClipShared = new List<int>();

                        foreach (int elemID in lstElement)
                        {
                            // Check the owner
                            ReturnCodeGeneric<ILogicUser> rcClipOwner = LogicStaticInternal.Instance.UserManagerStatic.GetOwnerOfElement(LogicElements.CLIP, elemID);
                            // A failed owner lookup counts as shared, so such a clip is unlinked
                            // rather than deleted.
                            if (rcClipOwner && rcClipOwner.ReturnValue.ID.Value == _manager.UserManager.UserID)
                            {
                                lstClipOwned.Add(elemID);
                            }
                            else
                            {
                                lstClipShared.Add(elemID);
                            }
                        }

                        if (lstClipOwned.Count > 0)
                        {
                            List<ILogicQuery> lstQuery = null;

                            // lstQuery becomes the sub-query list CheckParams hung under YES, now
                            // carrying the user's answers to the clip questions.
                            ReturnCodeGeneric<Dictionary<Guid, List<ILogicQuery>>> rcDict = GetSubQueryList(_checkParams.QueryList, LogicActionGuid.Query.LogicBin_DeleteBinAndClips);
                            if (rcDict)
                            {
                                rcDict.ReturnValue.TryGetValue(guidAnswer, out lstQuery);
                            }

                            foreach (int clipID in lstClipOwned)
                            {
                                // A fresh delete action is built for each clip, so its guids
                                // differ from those made in CheckParams; the loop below copies the
                                // earlier answers across by matching triples.
                                ReturnCodeGeneric<ILogicDeleteAssetCheck> rcgCheckAsset = LogicStatic.Instance.ClipManager.CreateDeleteAssetAction(clipID, (byte)0, null, false, false);
                                if (rcgCheckAsset)
                                {
                                    foreach (KeyValuePair<int, Guid> pairParamsGuid in rcgCheckAsset.ReturnValue.ParamsGuid)
                                    {
                                        ILogicDeleteBinAndClipsQueryParams queryParam = FactoryPrivate.Instance.CreateILogicDeleteBinAndClipsQueryParams(_checkParams.Params.Bin.ID.Value, clipID, pairParamsGuid.Key);
                                        Guid otherGuid;

                                        // Example: CheckParams stored (5, 42, 7) -> G1 and the
                                        // fresh check maps 7 -> G2. Rebuilding (5, 42, 7) finds
                                        // G1, the stored item tagged G1 supplies the user's
                                        // answer, and that answer is set on every fresh item
                                        // tagged G2.
                                        if (_checkParams.ParamsGuid.TryGetValue(queryParam, out otherGuid))
                                        {
                                            // found the list in delete bin and clips that contain the guid
                                            ILogicAnswerItem prevAnswerItem = null;

                                            // If several stored items carry the guid, the last one
                                            // found wins; if none does, prevAnswerItem stays null
                                            // and the fresh items get a null answer.
                                            foreach (ILogicQuery query in lstQuery)
                                            {
                                                foreach (ILogicQueryItem item in query.QueryList)
                                                {
                                                    if (item.ListParams.Contains(otherGuid))
                                                    {
                                                        prevAnswerItem = item.UserAnswer;
                                                    }
                                                }
                                            }

                                            foreach (ILogicQuery query in rcgCheckAsset.ReturnValue.QueryList)
                                            {
                                                foreach (ILogicQueryItem item in query.QueryList)
                                                {
                                                    if (item.ListParams.Contains(pairParamsGuid.Value))
                                                    {
                                                        item.UserAnswer = prevAnswerItem;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Runs the clip deletion with the copied answers; a failure
                                    // here or in building the action marks the request as failed,
                                    // but later clips are still processed.
                                    ReturnCodeGeneric<ILogicDeleteAssetExecute> rgExecuteAsset = LogicStaticInternal.Instance.ClipManager.Execute(rcgCheckAsset.ReturnValue);

                                    if (!rgExecuteAsset)
                                    {
                                        bIsError = true;
                                    }
                                }
                                else
                                {
                                    bIsError = true;
                                }
                            }
                        }

                        // Clips not owned by the current user are only removed from this bin, not
                        // deleted; the outcome of that removal does not affect bIsError.
                        if (lstClipShared.Count > 0)
                        {
                            // we should remove the link to the element
                            List<ILogicBinElem> lstBinElem = new List<ILogicBinElem>();

                            for (int i = 0; i < lstClipShared.Count; ++i)
                            {
                                lstBinElem.Add(LogicFactoryInternal.Instance.CreateILogicBinElem(m_LogType, CIPRemoteConstants.BinElemType.CLIPS, lstClipShared[i]));
                            }

                            ReturnCodeGeneric<ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>> rcCheck = _manager.CreateRemoveElemFromBinAction(
                                _checkParams.Params.Bin,
                                lstBinElem.ToArray());

                            if (rcCheck)
                            {
                                (_manager as ILogicInternalBinManager).Execute(rcCheck.ReturnValue);
                            }
                        }
                    }

                    // Packages are read without the third argument used for clips, and no
                    // questions from CheckParams apply to them.
                    lstElement = _manager.GetElement(_checkParams.Params.Bin.ID.Value, CIPRemoteConstants.BinElemType.PACKAGE);

                    // we got elem
                    if (lstElement != null && lstElement.Count > 0)
                    {
                        List<int> lstPackagedOwned = new List<int>();
                        List<int> lstPackagedShared = new List<int>();

                        foreach (int elemID in lstElement)
                        {
                            // Check the owner
                            ReturnCodeGeneric<ILogicUser> rcPackageOwner = LogicStaticInternal.Instance.UserManagerStatic.GetOwnerOfElement(LogicElements.P_EDITLIST, elemID);
                            // Ownership is looked up as P_EDITLIST; as for clips, a failed lookup
                            // puts the package on the shared list.
                            if (rcPackageOwner && rcPackageOwner.ReturnValue.ID.Value == _manager.UserManager.UserID)
                            {
                                lstPackagedOwned.Add(elemID);
                            }
                            else
                            {
                                lstPackagedShared.Add(elemID);
                            }
                        }

                        if (lstPackagedOwned.Count > 0)
                        {
                            // All owned packages are deleted in one Edl action; its outcome does
                            // not affect bIsError.
                            ReturnCodeGeneric<ILogicDeleteEditCheck> rcgEdlDeleteEditCheck = (LogicStatic.Instance.Edl as ILogicEdlInternal).CreateDeleteEditAction(lstPackagedOwned);
                            if (rcgEdlDeleteEditCheck)
                            {
                                (LogicStatic.Instance.Edl as ILogicEdlInternal).Execute(rcgEdlDeleteEditCheck.ReturnValue);
                            }
                        }

                        // Packages of other users are only unlinked from this bin, the same way as
                        // shared clips.
                        if (lstPackagedShared.Count > 0)
                        {
                            // we should remove the link to the element
                            List<ILogicBinElem> lstBinElem = new List<ILogicBinElem>();

                            for (int i = 0; i < lstPackagedShared.Count; ++i)
                            {
                                lstBinElem.Add(LogicFactoryInternal.Instance.CreateILogicBinElem(m_LogType, CIPRemoteConstants.BinElemType.PACKAGE, lstPackagedShared[i]));
                            }

                            ReturnCodeGeneric<ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>> rcCheck = _manager.CreateRemoveElemFromBinAction(
                                _checkParams.Params.Bin,
                                lstBinElem.ToArray());

                            if (rcCheck)
                            {
                                (_manager as ILogicInternalBinManager).Execute(rcCheck.ReturnValue);
                            }
                        }
                    }

                    // The bin is flagged only when every owned clip was deleted; otherwise the
                    // error is reported and the return code is left as CreateReturnExecute set it.
                    if (bIsError)
                    {
                        LogicStatic.Instance.ErrorServer.AddError("IPCLIPMANAGER_ERROR_CANTDELETESOMECLIPSTRYMOVE");
                    }
                    else
                    {
                        _manager.FlagBinForDeletion(_checkParams.Params.Bin);
                        rcRetValue.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception _ex)
            {
                // Any exception ends as NOT_OK; steps already done before it, such as deleted
                // clips, are not undone here.
                rcRetValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            return rcRetValue;
        }
    }

    /// <summary>
    /// Input for the action, filled by CreateParams; Bin starts null and must be set before
    /// CheckParams or Execute read its ID.
    /// </summary>
    internal class DeleteBinAndClipsParams : ActionParamsBase, ILogicDeleteBinAndClipsParams
    {
        public ILogicBin Bin { get; set; }

        public DeleteBinAndClipsParams()
        {
            Bin = null;
        }
    }

    /// <summary>
    /// Result type of Execute; the constructor only forwards the answered check to
    /// ActionExecuteBase.
    /// </summary>
    internal class DeleteBinAndClipsExecute : ActionExecuteBase<ILogicDeleteBinAndClipsParams, ILogicActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams>, ILogicDeleteBinAndClipsQueryParams>, ILogicDeleteBinAndClipsExecute
    {
        public DeleteBinAndClipsExecute(ILogicActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams> _checkParams)
            : base(_checkParams)
        {
        }
    }

    /// <summary>
    /// Check type for this action; the constructor only forwards the params to ActionCheckBase.
    /// </summary>
    internal class DeleteBinAndClipsCheck : ActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams>, ILogicDeleteBinAndClipsCheck
    {
        public DeleteBinAndClipsCheck(ILogicDeleteBinAndClipsParams _Params)
            : base(_Params)
        {
        }
    }

    /// <summary>
    /// Value key for ParamsGuid: instances with the same three IDs are equal and hash alike, which
    /// lets Execute rebuild a key and find what CheckParams stored.
    /// </summary>
    internal class DeleteBinAndClipsQueryParams : ILogicDeleteBinAndClipsQueryParams, IEquatable<ILogicDeleteBinAndClipsQueryParams>
    {
        public int BinID { get; set; }
        public int AssetID { get; set; }
        public int AssetItemID { get; set; }
        
        /// <summary>
        /// -1 in every field is the empty key; CheckParams also uses -1 for AssetID and AssetItemID
        /// to mark the bin-level entry.
        /// </summary>
        public DeleteBinAndClipsQueryParams()
        {
            BinID       = -1;
            AssetID     = -1;
            AssetItemID = -1;
        }
        
        public DeleteBinAndClipsQueryParams(int _binID, int _assetID, int assetItemID)
        {
            BinID = _binID;
            AssetID = _assetID;
            AssetItemID = assetItemID;
        }
        
        public bool Equals(ILogicDeleteBinAndClipsQueryParams other)
        {
            // With null, base.Equals(null) returns false, so a null other is never equal.
            if (other != null)
            {
                return this.BinID == other.BinID && this.AssetID == other.AssetID && this.AssetItemID == other.AssetItemID;
            }

            return base.Equals(other);
        }

        public override bool Equals(object obj)
        {
            ILogicDeleteBinAndClipsQueryParams Param = obj as ILogicDeleteBinAndClipsQueryParams;

            if (Param != null)
            {
                return this.Equals(Param);
            }

            // Objects that do not implement the interface fall back to reference equality.
            return base.Equals(obj);
        }
        
        public override int GetHashCode()
        {
            int nBinID = this.BinID;
            // int.GetHashCode returns the value itself, so the hash is BinID ^ AssetID ^
            // AssetItemID; for (5, 42, 7) that is 5 ^ 42 = 47, then 47 ^ 7 = 40. Keys with the
            // same IDs in another order collide, and Equals then tells them apart.
            return nBinID.GetHashCode() ^ this.AssetID.GetHashCode() ^ this.AssetItemID.GetHashCode();
        }
    }
}
