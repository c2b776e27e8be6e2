/*
 * Clears a bin in two phases that must run in order. `CheckParams` builds a YES/NO confirmation
 * query. Under its YES answer it nests the asset-delete queries for each clip the current user
 * owns. It tags them all with one fresh guid and records each delete parameter's guid under a
 * `ClearBinQueryParams` key of (bin, clip, parameter key). `Execute` reads the answer, and on YES
 * splits the bin's clips and edits by owner. It deletes the owned ones and only removes the others
 * from the bin. Per-clip answers are carried over by rebuilding each delete check and matching
 * items through the guids `CheckParams` stored, so `ClearBinQueryParams` equality and hashing
 * drive those lookups.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicClip;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicEdl;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    using ILogicRemoveElemFromBinCheck = TORBETOR.IPDirector.Logic.LogicAction.ILogicActionCheckBase<ILogicRemoveElemFromBinParams, TORBETOR.IPDirector.Infrastructure.InfraLibrary.IEmpty>;

    #region ClearBin Class

    #region Params

    /// <summary>
    /// `Bin` starts null; `CheckParams` and `Execute` read `Bin.ID.Value` directly, so a null bin
    /// ends in a caught, logged exception.
    /// </summary>
    internal class ClearBinParams : TORBETOR.IPDirector.Logic.LogicAction.ActionParamsBase, ILogicClearBinParams
    {
        #region Properties

        public ILogicBin Bin { get; set; }

        #endregion Properties

        #region Constructors

        public ClearBinParams() : base()
        {
            Bin = null;
        }
        #endregion Constructors

    }

    #endregion Params

    #region Execute

    /// <summary>
    /// Its query-parameter type is `ILogicClearBinQueryParams`, the key type of the `ParamsGuid`
    /// map that links `CheckParams` to `Execute`.
    /// </summary>
    internal class ClearBinExecute : TORBETOR.IPDirector.Logic.LogicAction.ActionExecuteBase<ILogicClearBinParams, ILogicClearBinCheck,
        ILogicClearBinQueryParams>, ILogicClearBinExecute
    {

        #region Constructors

        public ClearBinExecute(ILogicClearBinCheck _checkParams)
            : base(_checkParams)
        {
        }

        #endregion Constructors

    }

    #endregion Execute

    #region Check

    /// <summary>
    /// Carries the params plus the `QueryList` and the `ParamsGuid` map that `CheckParams` fills
    /// and `Execute` reads back.
    /// </summary>
    internal class ClearBinCheck : TORBETOR.IPDirector.Logic.LogicAction.ActionCheckBase<ILogicClearBinParams, ILogicClearBinQueryParams>,
        ILogicClearBinCheck
    {
         #region Constructors

        public ClearBinCheck(ILogicClearBinParams _Params)
            : base(_Params)
        {
        }

        #endregion Constructors

    }

    #endregion Check

    #region ClearBinQueryParams

    /// <summary>
    /// Used as key in a dictionary with (LogicGui.Server.ILogicQuery).Guid
    /// </summary>
    internal class ClearBinQueryParams : ILogicClearBinQueryParams, IEquatable<ILogicClearBinQueryParams>
    {
        #region Public Attributes

        /// <summary>
        /// Any `ILogicClearBinQueryParams` is compared by its three IDs, so separately built keys
        /// with equal IDs match; other objects fall back to reference equality, and null gives
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            ILogicClearBinQueryParams param = obj as ILogicClearBinQueryParams;

            if (param != null)
                return Equals(param);

            return base.Equals(obj);
        }

        /// <summary>
        /// XOR of the three int hashes, and an int hashes to itself. Example: (12, 40, 0) gives 12
        /// ^ 40 ^ 0 = 36. Equal IDs always hash alike. Different keys can collide, such as (3, 7,
        /// 7) and (3, 0, 0) both giving 3, and `Equals` then tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            int hcode = BinID;
            return hcode.GetHashCode() ^ AssetID.GetHashCode() ^ AssetItemID.GetHashCode();
        }

        /// <summary>
        /// Key equality needs all three IDs to match; a null argument falls to `base.Equals`, which
        /// is false for null.
        /// </summary>
        public bool Equals(ILogicClearBinQueryParams other) 
        {
            if(other != null)
                return BinID == other.BinID && AssetID == other.AssetID && AssetItemID == other.AssetItemID;

            return base.Equals(other);
        }

        /// <summary>
        /// The three IDs are settable, but changing them after the object is used as a map key
        /// would stop `TryGetValue` from finding it.
        /// </summary>
        public int BinID { get; set; }

        public int AssetID { get; set; }

        public int AssetItemID { get; set; }

        #endregion Public Attributes

        #region Constructors

        /// <summary>
        /// -1 marks an unset ID; `CheckParams` also uses -1 for the clip and item parts of the
        /// bin-level confirmation key.
        /// </summary>
        public ClearBinQueryParams()
            : base()
        {
            BinID = -1;
            AssetID = -1;
            AssetItemID = -1;
        }
        /// <summary>
        /// `CheckParams` and `Execute` pass the clip ID as the asset ID and the delete action's
        /// parameter key as the asset item ID.
        /// </summary>
        public ClearBinQueryParams(int _binID, int _assetID, int assetItemID)
            : base()
        {
            BinID = _binID;
            AssetID = _assetID;
            AssetItemID = assetItemID;
        }
        #endregion Constructors
    }

    #endregion ClearBinQueryParams

    internal class ClearBinAction : TORBETOR.IPDirector.Logic.LogicAction.ActionBase<ILogicClearBinParams,
        ILogicClearBinCheck, ILogicClearBinExecute, ILogicClearBinQueryParams, ILogicPrivateBinManager>, ILogicClearBinAction
    {
        #region Actions

        /// <summary>
        /// Same pattern as the other actions: the return code is OK only if the base created a
        /// params object, and exceptions are only logged.
        /// </summary>
        public ReturnCodeGeneric<ILogicClearBinParams> CreateParams(ILogicBin _bin)
        {
            ReturnCodeGeneric<ILogicClearBinParams> ret = CreateReturnParams("ClearBinAction - CreateParams");

            try
            {
                if (ret.ReturnValue != null)
                {
                    ret.ReturnValue.Bin = _bin;
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }

            return ret;
        }
        /// <summary>
        /// Builds the confirmation and nested delete questions without changing anything; `Execute`
        /// later applies the answers.
        /// </summary>
        public override ReturnCodeGeneric<ILogicClearBinCheck> CheckParams(ILogicPrivateBinManager _manager, ILogicClearBinParams _params)
        {
            ReturnCodeGeneric<ILogicClearBinCheck> ret = CreateReturnCheck("ClearBinAction - Execute", _params);
            ILogicQuery query = null;

            try
            {
                if (ret.ReturnValue != null)
                {
                    // The bin ID is read first, so a null bin or ID throws here and the check
                    // returns without OK.
                    int id = _params.Bin.ID.Value;
                    Guid answerGuid;

                    // `Execute` finds the user's answer by this query guid, `LogicBin_ClearBin`,
                    // so the two must stay the same.
                    query = LogicFactory.Instance.CreateILogicQuery("DeleteBin:CheckParams", LogicActionGuid.Query.LogicBin_ClearBin);
                    query.AnswerList.Add(LogicFactory.Instance.CreateILogicAnswerItem("DeleteBin:CheckParams",
                        InfraStaticPublic.Instance.RessourceStringManagement.GetString("YES"),
                        true,
                        false,
                        false,
                        LogicActionGuid.Answer.General_YES));
                    query.AnswerList.Add(LogicFactory.Instance.CreateILogicAnswerItem("DeleteBin:CheckParams",
                        InfraStaticPublic.Instance.RessourceStringManagement.GetString("NO"),
                        false,
                        true,
                        false,
                        LogicActionGuid.Answer.General_NO));
                    ILogicQueryItem item = LogicFactory.Instance.CreateILogicQueryItem("DeleteBin:CheckParams",
                        InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_INFOMSG_CLEAR_BIN_TITLE"),
                        InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_INFOMSG_CLEAR_BIN"));
                    // A new guid per call. It goes on the confirmation item and on every nested
                    // delete item, and is stored under the key (bin, -1, -1), which ties the whole
                    // question tree to this bin.
                    answerGuid = Guid.NewGuid();
                    item.ListParams.Add(answerGuid);
                    query.QueryList.Add(item);
                    ret.ReturnValue.QueryList.Add(query);
                    List<ILogicQuery> listQuery = new List<ILogicQuery>();
                    // The empty list is registered as the YES sub-queries before it is filled;
                    // `MergeQuery` later adds to the same list object, so the delete questions
                    // appear only under YES.
                    query.SubQueryList.Add(LogicActionGuid.Answer.General_YES, listQuery);

                    // The list of clip IDs is taken now; `Execute` reads it again, so clips added
                    // or removed in between are handled by the second read.
                    List<int> listID = _manager.GetElement(id, CIPRemoteConstants.BinElemType.CLIP, true);

                    if (listID != null && listID.Count > 0)
                    {
                        foreach (int clipID in listID)
                        {
                            ReturnCodeGeneric<ILogicUser> userOwnerRet = LogicStaticInternal.Instance.UserManagerStatic.GetOwnerOfElement(LogicUserManager.LogicElements.ASSET, clipID);

                            // Only clips whose owner lookup succeeds and matches the current user
                            // get delete questions; `Execute` only removes all other clips from
                            // the bin, so they need no question.
                            if (userOwnerRet && userOwnerRet.ReturnValue.ID.Value == _manager.UserManager.UserID)
                            {
                                ReturnCodeGeneric<ILogicDeleteAssetCheck> deleteRet = LogicStatic.Instance.ClipManager.CreateDeleteAssetAction(clipID, (byte)0, null, false, false);

                                // The clip-delete questions become children of the YES answer
                                // instead of top-level queries.
                                MergeQuery(listQuery, deleteRet.ReturnValue.QueryList);

                                foreach (ILogicQuery dquery in deleteRet.ReturnValue.QueryList)
                                {
                                    foreach (ILogicQueryItem deleteQueryItem in dquery.QueryList)
                                    {
                                        deleteQueryItem.ListParams.Add(answerGuid);
                                    }
                                }
                                // Each delete parameter key K with guid G is recorded as (bin,
                                // clip, K) → G. Example: bin 12, clip 40, K 0 gives key (12, 40,
                                // 0) mapping to G, which `Execute` later looks up.
                                foreach (KeyValuePair<int, Guid> param in deleteRet.ReturnValue.ParamsGuid)
                                {
                                    ret.ReturnValue.ParamsGuid.Add(FactoryPrivate.Instance.CreateILogicClearBinQueryParams(id, clipID, param.Key), param.Value);
                                }
                            }
                        }
                    }
                    // The bin-level entry is added after all clip entries, using -1 for the clip
                    // and item IDs.
                    ret.ReturnValue.ParamsGuid.Add(FactoryPrivate.Instance.CreateILogicClearBinQueryParams(id, -1, -1), answerGuid);

                    // OK is set only after the whole tree is built; an exception midway leaves a
                    // partly filled query list and the base return code.
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }

            return ret;
        }
        public override ReturnCodeGeneric<ILogicClearBinExecute> Execute(ILogicPrivateBinManager _manager, ILogicClearBinCheck _checkParams)
        {
            ReturnCodeGeneric<ILogicClearBinExecute> ret = CreateReturnExecute("ClearBinAction - Execute", _checkParams);
            // Starts at YES, so if `GetAnswer` finds no answer the bin is cleared as if confirmed.
            Guid answer = LogicActionGuid.Answer.General_YES;
            // Records clip-delete failures separately from `ret.ReturnCode`; see the error raised
            // at the end.
            bool deleteBC = false;

            try
            {
                ReturnCodeGeneric<Guid> userAnswerGetRet = GetAnswer(_checkParams.QueryList, LogicActionGuid.Query.LogicBin_ClearBin);

                if (userAnswerGetRet)
                {
                    answer = userAnswerGetRet.ReturnValue;
                }
                if (answer == LogicActionGuid.Answer.General_YES)
                {
                    // Clip IDs and owners are read again here, not taken from `CheckParams`.
                    List<int> clipList = _manager.GetElement(_checkParams.Params.Bin.ID.Value, CIPRemoteConstants.BinElemType.CLIP, true);

                    if (clipList != null && clipList.Count > 0)
                    {
                        List<int> clipListToDelete = new List<int>();
                        List<int> clipListToRemove = new List<int>();

                        foreach (int clipID in clipList)
                        {
                            ReturnCodeGeneric<ILogicUser> userOwnerRet = LogicStaticInternal.Instance.UserManagerStatic.GetOwnerOfElement(LogicUserManager.LogicElements.ASSET, clipID);

                            // Same ownership rule as `CheckParams`: owned clips are deleted, and
                            // clips with another owner or a failed owner lookup are only removed
                            // from the bin.
                            if (userOwnerRet && userOwnerRet.ReturnValue.ID.Value == _manager.UserManager.UserID)
                            {
                                clipListToDelete.Add(clipID);
                            }
                            else
                            {
                                clipListToRemove.Add(clipID);
                            }
                        }
                        if (clipListToDelete.Count > 0)
                        {
                            List<ILogicQuery> DeleteSubQueryList = null;
                            // Fetches the sub-queries keyed by answer from the answered
                            // confirmation; with `answer` being YES, this yields the merged
                            // clip-delete questions.
                            ReturnCodeGeneric <Dictionary<Guid,List<ILogicQuery>>> results = GetSubQueryList(_checkParams.QueryList, LogicActionGuid.Query.LogicBin_ClearBin);

                            if (results)
                                results.ReturnValue.TryGetValue(answer, out DeleteSubQueryList);

                            foreach (int clipID in clipListToDelete)
                            {
                                // Built again with the same arguments as in `CheckParams`. The new
                                // check has its own guids, so answers are matched through the
                                // parameter key K and the guid stored for (bin, clip, K).
                                ReturnCodeGeneric<ILogicDeleteAssetCheck> deleteCheck = LogicStatic.Instance.ClipManager.CreateDeleteAssetAction(clipID, (byte)0, null, false, false);

                                if (deleteCheck)
                                {
                                    foreach (KeyValuePair<int, Guid> paramGuid in deleteCheck.ReturnValue.ParamsGuid)
                                    {
                                        ILogicClearBinQueryParams queryParam = FactoryPrivate.Instance.CreateILogicClearBinQueryParams(_checkParams.Params.Bin.ID.Value, clipID, paramGuid.Key);
                                        Guid guid;
                                        // Finds the stored guid G for this clip and parameter,
                                        // takes the answer from the user's sub-query item carrying
                                        // G, and writes it onto the new check's items carrying the
                                        // new guid.
                                        if (_checkParams.ParamsGuid.TryGetValue(queryParam, out guid))
                                        {
                                            ILogicAnswerItem answerUser = null;

                                            // If several items carry G, the last one's answer
                                            // wins; if none does, null is written onto the new
                                            // items.
                                            foreach (ILogicQuery query in DeleteSubQueryList)
                                            {
                                                foreach (ILogicQueryItem item in query.QueryList)
                                                {
                                                    if (item.ListParams.Contains(guid))
                                                        answerUser = item.UserAnswer;
                                                }
                                            }
                                            foreach (ILogicQuery query in deleteCheck.ReturnValue.QueryList)
                                            {
                                                foreach (ILogicQueryItem item in query.QueryList)
                                                {
                                                    if (item.ListParams.Contains(paramGuid.Value))
                                                        item.UserAnswer = answerUser;
                                                }
                                            }
                                        }
                                    }
                                    // A failed check or a failed delete sets `deleteBC` but not
                                    // `NOT_OK`, and the loop goes on to the next clip.
                                    ReturnCodeGeneric<ILogicDeleteAssetExecute> deleteRet = LogicStaticInternal.Instance.ClipManager.Execute(deleteCheck.ReturnValue);

                                    if (!deleteRet)
                                    {
                                        deleteBC = true;
                                    }
                                }
                                else
                                {
                                    deleteBC = true;
                                }
                            }
                        }
                        // All clips not owned by the user are removed from the bin in one
                        // remove-element action.
                        if (clipListToRemove.Count > 0)
                        {
                            // First remove selected Clip.
                            List<ILogicBinElem> removeElemArray = new List<ILogicBinElem>();

                            for (int j = 0; j < clipListToRemove.Count; j++)
                            {
                                removeElemArray.Add(LogicFactoryInternal.Instance.CreateILogicBinElem(m_LogType, CIPRemoteConstants.BinElemType.CLIP, clipListToRemove[j]));
                            }

                            ReturnCodeGeneric<ILogicRemoveElemFromBinCheck> removeCheck = _manager.CreateRemoveElemFromBinAction(_checkParams.Params.Bin, removeElemArray.ToArray());

                            if (removeCheck)
                            {
                                // A failed remove sets `NOT_OK`, but the edits are still
                                // processed.
                                if (!_manager.Execute(removeCheck.ReturnValue))
                                    ret.ReturnCode = ReturnCode.NOT_OK;
                            }
                            else
                            {
                                ret.ReturnCode = ReturnCode.NOT_OK;
                            }
                        }
                    }

                    // Edits are handled after clips whatever the clip outcome, with ownership
                    // checked against EDL elements instead of assets.
                    List<int> editList = _manager.GetElement(_checkParams.Params.Bin.ID.Value, CIPRemoteConstants.BinElemType.EDIT, true);

                    if (editList != null && editList.Count > 0)
                    {
                        List<int> editListToDelete = new List<int>();
                        List<int> editListToRemove = new List<int>();

                        foreach (int elemID in editList)
                        {
                            ReturnCodeGeneric<ILogicUser> userOwnerRet = LogicStaticInternal.Instance.UserManagerStatic.GetOwnerOfElement(LogicUserManager.LogicElements.EDL, elemID);

                            if (userOwnerRet && userOwnerRet.ReturnValue.ID.Value == _manager.UserManager.UserID)
                            {
                                editListToDelete.Add(elemID);
                            }
                            else
                            {
                                editListToRemove.Add(elemID);
                            }
                        }

                        if (editListToDelete.Count > 0)
                        {
                            ILogicEdlInternal edlManager = LogicStatic.Instance.Edl as ILogicEdlInternal;
                            // Owned edits are deleted in a single action with no per-item answers
                            // copied, unlike clips.
                            ReturnCodeGeneric<ILogicDeleteEditCheck> deleteRet = edlManager.CreateDeleteEditAction(editListToDelete);

                            if (deleteRet)
                            {
                                if (!edlManager.Execute(deleteRet.ReturnValue))
                                    ret.ReturnCode = ReturnCode.NOT_OK;
                            }
                            else
                            {
                                ret.ReturnCode = ReturnCode.NOT_OK;
                            }
                        }

                        // Edits with another owner, or whose owner lookup failed, are removed from
                        // the bin in one action, as with clips.
                        if (editListToRemove.Count > 0)
                        {
                            // First remove selected Edit.
                            List<ILogicBinElem> removeElemArray = new List<ILogicBinElem>();

                            for (int j = 0; j < editListToRemove.Count; j++)
                            {
                                removeElemArray.Add(LogicFactoryInternal.Instance.CreateILogicBinElem(m_LogType, CIPRemoteConstants.BinElemType.EDIT, editListToRemove[j]));
                            }

                            ReturnCodeGeneric<ILogicRemoveElemFromBinCheck> removeCheck = _manager.CreateRemoveElemFromBinAction(_checkParams.Params.Bin, removeElemArray.ToArray());

                            if (removeCheck)
                            {
                                if (!_manager.Execute(removeCheck.ReturnValue))
                                    ret.ReturnCode = ReturnCode.NOT_OK;
                            }
                            else
                            {
                                ret.ReturnCode = ReturnCode.NOT_OK;
                            }
                        }
                    }

                    // Only clip delete failures raise this error; a failed remove or edit-list
                    // delete sets NOT_OK instead.
                    if(deleteBC)
                    {
                        LogicStatic.Instance.ErrorServer.AddError("IPCLIPMANAGER_ERROR_CANTDELETESOMECLIPS");
                    }
                }
            }
            catch (Exception Exc)
            {
                // NOT_OK is also set for exceptions. A declined confirmation leaves the code that
                // CreateReturnExecute set.
                ret.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }

            return ret;
        }
        #endregion Actions

        #region Protected Attributes

        /// <summary>
        /// Log category passed with every logged exception in this action.
        /// </summary>
        protected string m_LogType = "ClearBinAction";

        #endregion Protected Attributes
    }

    #endregion ClearBin Class
}
