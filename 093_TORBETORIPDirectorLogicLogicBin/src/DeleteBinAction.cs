/*
 * Deletes a bin and its child bins in two stages. CheckParams builds a yes/no confirmation query
 * whose wording depends on the bin type, refuses types that may not be deleted, and refuses when
 * the number of child bins differs from the number the user may delete. Execute reads the user's
 * reply through CheckDeleteAnswer and repeats the rights check inside one serializable
 * transaction. It then removes elements, child-bin rules, access entries and tree nodes in that
 * order, committing only when no step set bCancel. When FireEvent is set, it finally broadcasts
 * the deletion to clients.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

#endregion

namespace TORBETOR.IPDirector.Logic.LogicBin
{

    /// <summary>
    /// CheckParams returns a check object that carries the confirmation query, and Execute takes
    /// that same object back to read the reply, so the query IDs added in CheckParams must match
    /// the ones CheckDeleteAnswer looks up.
    /// </summary>
    internal class DeleteBinAction : ActionBase<ILogicDeleteBinParams, ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty>, ILogicDeleteBinExecute, IEmpty, ILogicPrivateBinManager>, ILogicDeleteBinAction
    {
        #region members
        /// <summary>
        /// Category tag passed to every log call in this class.
        /// </summary>
        protected string m_LogType = "DeleteBinAction";
        #endregion
        #region public methods

        /// <summary>
        /// Fills the params object supplied by the base class with the bin to delete and with the
        /// flag that decides whether Execute broadcasts the deletion. The code becomes OK only when
        /// the base supplied that object. An exception is logged and leaves the code as the base
        /// set it.
        /// </summary>
        public ReturnCodeGeneric<ILogicDeleteBinParams> CreateParams(ILogicBin _bin, bool _fireEvent)
        {
            ReturnCodeGeneric<ILogicDeleteBinParams> result = CreateReturnParams("DeleteBinAction");
            try
            {
                if (result.ReturnValue != null)
                {
                    result.ReturnValue.Bin = _bin;
                    result.ReturnValue.FireEvent = _fireEvent;
                    result.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return result;
        }

        /// <summary>
        /// Validates a delete request and attaches the confirmation query to the returned check
        /// object. The code ends OK only when the bin type is deletable and, for a bin with child
        /// bins, the count of child bins with delete rights equals the count of child bins. A null
        /// Bin leaves the code as CreateReturnCheck set it.
        /// </summary>
        public override ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty>> CheckParams(ILogicPrivateBinManager _manager, ILogicDeleteBinParams _params)
        {
            ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty>> result = CreateReturnCheck("DeleteBin:CheckParams", _params);
            ILogicQuery query = null;
            IDADBTransaction transac = null;
            try
            {
                if (result.ReturnValue != null)
                {
                    if (_params.Bin != null)
                    {
                        // Type.Value decides both whether deletion is allowed and which query is
                        // attached. A single bin and a multi-bin get different query IDs and
                        // different message texts, each carrying the bin's name.
                        switch (_params.Bin.Type.Value)
                        {
                            case CIPRemoteConstants.BinType.Single:
                            case CIPRemoteConstants.BinType.Single_InOut:

                                // The query ID chosen here is the one CheckDeleteAnswer looks up
                                // for these two types, so the two switches must stay in step.
                                query = LogicFactory.Instance.CreateILogicQuery("DeleteBin:CheckParams", LogicActionGuid.Query.LogicBin_DeleteBin);
                                query.AnswerList.Add(LogicFactory.Instance.CreateILogicAnswerItem("DeleteBin:CheckParams", InfraStaticPublic.Instance.RessourceStringManagement.GetString("YES"), true, false, false, LogicActionGuid.Answer.General_YES));
                                query.AnswerList.Add(LogicFactory.Instance.CreateILogicAnswerItem("DeleteBin:CheckParams", InfraStaticPublic.Instance.RessourceStringManagement.GetString("NO"), false, true, false, LogicActionGuid.Answer.General_NO));
                                ILogicQueryItem queryItemSB = LogicFactory.Instance.CreateILogicQueryItem("DeleteBin:CheckParams", InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_INFOMSG_DELETEBIN_TITLE"), InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_INFOMSG_DELETEBIN", _params.Bin.Name.Value));
                                query.QueryList.Add(queryItemSB);
                                result.ReturnCode = ReturnCode.OK;
                                break;
                            case CIPRemoteConstants.BinType.MultiBin:
                            case CIPRemoteConstants.BinType.MultiBinInOut:

                                query = LogicFactory.Instance.CreateILogicQuery("DeleteBin:CheckParams", LogicActionGuid.Query.LogicBin_DeleteBinDirectory);
                                query.AnswerList.Add(LogicFactory.Instance.CreateILogicAnswerItem("DeleteBin:CheckParams", InfraStaticPublic.Instance.RessourceStringManagement.GetString("YES"), true, false, false, LogicActionGuid.Answer.General_YES));
                                query.AnswerList.Add(LogicFactory.Instance.CreateILogicAnswerItem("DeleteBin:CheckParams", InfraStaticPublic.Instance.RessourceStringManagement.GetString("NO"), false, true, false, LogicActionGuid.Answer.General_NO));
                                ILogicQueryItem queryItemMB = LogicFactory.Instance.CreateILogicQueryItem("DeleteBin:CheckParams", InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_INFOMSG_DELETE_BIN_DIRECTORY_TITLE"), InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_INFOMSG_DELETE_BIN_DIRECTORY", _params.Bin.Name.Value));
                                query.QueryList.Add(queryItemMB);

                                result.ReturnCode = ReturnCode.OK;
                                break;
                            // MultiBin_Unique is refused outright, with no query attached.
                            case CIPRemoteConstants.BinType.MultiBin_Unique:
                                result.ReturnCode = ReturnCode.NOT_ALLOWED;
                                break;
                            case CIPRemoteConstants.BinType.IPAD:
                                result.ReturnCode = ReturnCode.NOT_ALLOWED; // no way to delete this bin type : feature on demand not ready
                                break;
                            // System bins pass without any confirmation query, and
                            // CheckDeleteAnswer likewise returns true for them without looking for
                            // a reply.
                            case CIPRemoteConstants.BinType.System:
                                result.ReturnCode = ReturnCode.OK;
                                break;
                            // An unknown type fails with NOT_OK and logs the raw type value.
                            default:
                                result.ReturnCode = ReturnCode.NOT_OK;
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Cas de suppression de bin non prevu pour le type: " + _params.Bin.Type.Value);
                                break;
                        }
                        // query stays null for the refused, System and unknown cases, so only
                        // confirmable types add a query to the check object.
                        if (query != null)
                        {
                            result.ReturnValue.QueryList.Add(query);
                        }
                        // Only an OK code so far, meaning a confirmable or System bin, goes on to
                        // the child-rights check.
                        if (result.ReturnCode)
                        {
                            int id = 0;
                            if (_params.Bin != null)
                            {
                                // The bin must be an ILogicInternalBin to expose its ID. Otherwise
                                // the as cast yields null, reading ID throws, and the catch below
                                // turns the result into NOT_OK.
                                id = ((ILogicBin)(_params.Bin as ILogicInternalBin)).ID;
                            }
                            // A zero or negative ID skips the child check and keeps the OK code.
                            if (id > 0)
                            {
                                // This transaction is not begun in this method. The finally block
                                // commits or rolls back only if the transaction reports itself
                                // open, and it destroys the transaction in either case.
                                transac = DAFactory.Instance.CreateIDADBTransaction("DeleteBin");
                                ReturnCodeGeneric<List<int>> rindexes = DAStatic.Instance.BinStatic.GetChildBins(transac, id);
                                // The child lookup's own code replaces the result, so a failed
                                // lookup turns the whole check into a failure.
                                result.ReturnCode = rindexes;
                                if (rindexes == ReturnCode.OK && rindexes.ReturnValue != null && rindexes.ReturnValue.Count > 0)
                                {
                                    // Rights are counted only when at least one child bin exists.
                                    // With none, the OK from GetChildBins stands.
                                    ReturnCodeGeneric<int?> count = DAStatic.Instance.BinStatic.GetChildBinsCountWithDeleteRights(transac, id, DAStatic.Instance.UserManager);
                                    result.ReturnCode = count;
                                    if (count == ReturnCode.OK)
                                    {
                                        if (count.ReturnValue.HasValue)
                                        {
                                            // Example: with five child bins of which the user may
                                            // delete four, 5 != 4 gives NOT_ALLOWED. A count with
                                            // no value leaves the OK that came from the count
                                            // call.
                                            if (rindexes.ReturnValue.Count != count.ReturnValue.Value)
                                            {
                                                result.ReturnCode = ReturnCode.NOT_ALLOWED;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try, so a commit, rollback or destroy error is only logged,
                // and the result computed above is still returned.
                try
                {
                    if (transac != null)
                    {
                        if (transac.IsTransactionOpened)
                        {
                            if (result.ReturnCode)
                            {
                                transac.CommitTransaction();
                            }
                            else
                            {
                                transac.RollBackTransaction();
                            }
                        }
                        DAFactory.Instance.Destroy(transac);
                        transac = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return result;
        }

        /// <summary>
        /// Performs the deletion once the user has replied. Every data step runs in one
        /// serializable transaction, and each step runs only while bCancel is false, so the first
        /// failure skips the remaining steps and the finally block rolls everything back. The
        /// *_notif fields below are filled before any delete and are used only by the final
        /// broadcast.
        /// </summary>
        public override ReturnCodeGeneric<ILogicDeleteBinExecute> Execute(ILogicPrivateBinManager _manager, ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty> _checkParams)
        {
            int binID = 0;
            bool bCancel = false;
            Guid idventsdiff_notif = Guid.Empty;
            string name_notif = string.Empty;
            DateTime modified_notif = DateTime.MinValue;
            Byte mode_notif = 0;
            Guid userrefid_notif = Guid.Empty;

            IDADBTransaction transac = null;
            ReturnCodeGeneric<ILogicDeleteBinExecute> result = CreateReturnExecute("DeleteBinAction", _checkParams);
            try
            {
                // A NO reply or a refused type gives false, in which case no transaction is opened
                // and the result takes rcheck's code.
                ReturnCodeGeneric<bool> rcheck = CheckDeleteAnswer(_checkParams);
                if (rcheck.ReturnValue)
                {
                    transac = DAFactory.Instance.CreateIDADBTransaction("DeleteBin");
                    // Serializable isolation holds the rows read below against concurrent changes
                    // until this transaction commits or rolls back.
                    transac.BeginTransaction(IsolationLevel.Serializable);

                    if (_checkParams.Params.Bin != null)
                    {
                        binID = ((ILogicBin)(_checkParams.Params.Bin as ILogicInternalBin)).ID;
                    }

                    // A null Bin leaves binID at 0 and ends in the NOT_OK branch at the bottom.
                    if (binID > 0)
                    {
                        // The ID list fetched here drives every later step: elements, rules and
                        // access entries all use it, and so does the log line.
                        ReturnCodeGeneric<List<int>> rindexes = DAStatic.Instance.BinStatic.GetChildBins(transac, binID);

                        result.ReturnCode = rindexes;
                        if (rindexes == ReturnCode.OK)
                        {
                            if (rindexes.ReturnValue != null && rindexes.ReturnValue.Count > 0)
                            {
                                // The rights check is repeated inside the transaction. A mismatch
                                // between the child count and the rights count cancels with
                                // NOT_ALLOWED, and a count with no value cancels with NOT_OK.
                                ReturnCodeGeneric<int?> count = DAStatic.Instance.BinStatic.GetChildBinsCountWithDeleteRights(transac, binID, DAStatic.Instance.UserManager);

                                result.ReturnCode = count;
                                if (count == ReturnCode.OK)
                                {
                                    if (count.ReturnValue.HasValue)
                                    {
                                        if (rindexes.ReturnValue.Count != count.ReturnValue.Value)
                                        {
                                            result.ReturnCode = ReturnCode.NOT_ALLOWED;
                                            bCancel = true;
                                        }
                                    }
                                    else
                                    {
                                        result.ReturnCode = ReturnCode.NOT_OK;
                                        bCancel = true;
                                    }
                                }
                                else
                                {
                                    bCancel = true;
                                }
                            }
                        }
                        else
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Fail to delete bin, GetChildBins fail for this bin : " + binID);
                            bCancel = true;
                        }

                        // Notification data for binID is read before anything is deleted. A
                        // failure is only logged, and the broadcast then sends whatever the ref
                        // variables hold, starting from the defaults set above.
                        if (!bCancel)
                        {
                            bool success_notif = DAStatic.Instance.BinStatic.LoadSmallAPIBin(binID,
                                ref idventsdiff_notif, ref name_notif, ref modified_notif, ref mode_notif,
                                ref userrefid_notif);
                            if (!success_notif)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, " >> Load Data For API Notification Return error ");
                            }
                        }

                        if (!bCancel)
                        {
                            IDADBTransaction tsm = null;
                            try
                            {
                                // The elements are deleted within transac, so a rollback of
                                // transac restores them. An exception here is logged and sets
                                // bCancel, so the later steps do not run.
                                tsm = DAFactory.Instance.CreateIDADBTransaction("DeleteBin");
                                ReturnCodeGeneric<int> deleteElemsResult = DAStatic.Instance.BinElemStatic.DeleteBinElems(transac, rindexes.ReturnValue);
                                if (deleteElemsResult != ReturnCode.OK)
                                {
                                    result.ReturnCode = deleteElemsResult;
                                    bCancel = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                result.ReturnCode = ReturnCode.NOT_OK;
                                bCancel = true;
                                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                            }
                            finally
                            {
                                if (tsm != null)
                                {
                                    DAFactory.Instance.Destroy(tsm);
                                    tsm = null;
                                }
                            }
                        }

                        // Rules are removed for each child bin through the manager's
                        // DeleteBinRulesAction, which is executed only when it raises no query.
                        // Its Execute result is discarded, so this step never sets bCancel.
                        if (!bCancel)
                        {
                            foreach (int i in rindexes.ReturnValue)
                            {
                                ILogicInternalBin lib = LogicFactoryInternal.Instance.CreateILogicBin("DeleteBinAction.Execute", _manager.GetBin(i));
                                ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinRulesParams, IEmpty>> retac = _manager.CreateDeleteBinRulesAction(lib);
                                if (retac == ReturnCode.OK)
                                {
                                    if (retac.ReturnValue.QueryList.Count == 0)
                                    {
                                        _manager.Execute(retac.ReturnValue);
                                    }
                                }
                            }
                        }

                        // Access entries for the child IDs are deleted within transac, and a
                        // non-OK code cancels the remaining steps.
                        if (!bCancel)
                        {
                            result.ReturnCode = DAStatic.Instance.BinAccessStatic.Delete(transac, rindexes.ReturnValue);
                            if (result != ReturnCode.OK)
                            {
                                bCancel = true;
                            }
                        }

                        // Removes binID and its subtree from the manager's bin tree, passing
                        // transac along; a non-OK code cancels the remaining steps.
                        if (!bCancel)
                        {
                            result.ReturnCode = _manager.BinTree.RemoveRecursiv(binID, transac, false);
                            if (result != ReturnCode.OK)
                            {
                                bCancel = true;
                            }
                        }
                        // This log line and the table dump run whether or not an earlier step
                        // cancelled.
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, " ### DELETE BIN " + string.Join(",", rindexes.ReturnValue.ToArray()));
                        _manager.LogTableBin();

                        // Runs the same access delete again, after the tree removal; a non-OK code
                        // cancels the remaining steps.
                        if (!bCancel)
                        {
                            result.ReturnCode = DAStatic.Instance.BinAccessStatic.Delete(transac, rindexes.ReturnValue);
                            if (result != ReturnCode.OK)
                            {
                                bCancel = true;
                            }
                        }

                        // Reached only when every step succeeded. The broadcast uses the fields
                        // captured earlier, and the execute object is built from the same check
                        // object.
                        if (!bCancel)
                        {
                            if (_checkParams.Params.FireEvent)
                            {
                                LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify.BroadCastBinDeleted(binID, idventsdiff_notif, name_notif, modified_notif, mode_notif, userrefid_notif);
                            }

                            result.ReturnValue = FactoryPrivate.Instance.CreateILogicDeleteBinExecute(_checkParams);
                            result.ReturnCode = ReturnCode.OK;
                        }
                    }
                    else
                    {
                        // Also reached for a null Bin; transac is open but holds no changes and is
                        // committed in the finally block, since bCancel stays false.
                        result.ReturnCode = ReturnCode.NOT_OK;
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Fail to delete bin, bin ID nopt provided or invalid: " + binID);
                    }
                }
                else
                {
                    result.ReturnCode = rcheck;
                }
            }
            catch (Exception e)
            {
                result.ReturnCode = ReturnCode.NOT_OK;
                bCancel = true;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // Commit is decided only by bCancel, not by result. An exception sets bCancel,
                    // so the work done so far is rolled back.
                    if (transac != null)
                    {
                        if (!bCancel)
                        {
                            transac.CommitTransaction();
                        }
                        else
                        {
                            transac.RollBackTransaction();
                        }
                        DAFactory.Instance.Destroy(transac);
                        transac = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return result;
        }
        /// <summary>
        /// Turns the user's reply into a go/no-go flag, mapping each bin type the same way
        /// CheckParams does. For single and multi bins, GetAnswer looks up the reply to the query
        /// ID CheckParams used, and the flag is true only for General_YES, while the code comes
        /// from that lookup. System gives true without a query, and refused or unknown types give
        /// false. A null Bin throws and is caught as NOT_OK with false.
        /// </summary>
        private ReturnCodeGeneric<bool> CheckDeleteAnswer(ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty> _checkParams)
        {
            ReturnCodeGeneric<bool> result;
            try
            {
                switch (_checkParams.Params.Bin.Type.Value)
                {
                    case CIPRemoteConstants.BinType.Single:
                    case CIPRemoteConstants.BinType.Single_InOut:
                        {
                            ReturnCodeGeneric<Guid> answer = GetAnswer(_checkParams.QueryList, LogicActionGuid.Query.LogicBin_DeleteBin);
                            result = new ReturnCodeGeneric<bool>(answer, answer.ReturnValue == LogicActionGuid.Answer.General_YES);
                            break;
                        }
                    case CIPRemoteConstants.BinType.MultiBin:
                    case CIPRemoteConstants.BinType.MultiBinInOut:
                        {
                            ReturnCodeGeneric<Guid> answer = GetAnswer(_checkParams.QueryList, LogicActionGuid.Query.LogicBin_DeleteBinDirectory);
                            result = new ReturnCodeGeneric<bool>(answer, answer.ReturnValue == LogicActionGuid.Answer.General_YES);
                            break;
                        }
                    case CIPRemoteConstants.BinType.MultiBin_Unique:
                        result = new ReturnCodeGeneric<bool>(ReturnCode.NOT_ALLOWED, false);
                        break;
                    case CIPRemoteConstants.BinType.IPAD:
                        result = new ReturnCodeGeneric<bool>(ReturnCode.NOT_ALLOWED, false); // no way to delete this bin type : feature on demand not ready
                        break;
                    case CIPRemoteConstants.BinType.System:
                        result = new ReturnCodeGeneric<bool>(ReturnCode.OK, true);
                        break;
                    default:
                        result = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Cas de suppression de bin non prevu pour le type: " + _checkParams.Params.Bin.Type.Value);
                        break;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                result = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            }
            return result;
        }
        #endregion
        #region members
        #endregion
        #region private methods
        #endregion
    }
}
