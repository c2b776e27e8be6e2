/*
 * Keeps a three-level system bin structure per user and lets callers look it up, build it and tear
 * it down. CreateUserBinStructure works for the authenticated user who has a floating licence. It
 * opens one serializable transaction and walks the levels in order: a shared "Users Bin" system
 * directory under the hierarchy root, a directory named after the user's login, and a "<login>'s
 * Bin" bin inside it. Each level is looked up first and created through a new-bin action only when
 * absent. The transaction commits only when the last level exists, and bins created in memory are
 * removed again when the run fails. Lookup and list methods wrap data-access calls in
 * ReturnCodeGeneric results, delete methods drive delete-bin actions by answering their queries
 * with a yes answer, and the event handlers turn client bin commands and notifications into events
 * on m_AVSPEventQueue.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    partial class BinManager  : MngtActionBase, ILogicPrivateBinManager, ILogicInternalBinManager
    {        
        #region System Directory Methods
        #region System user bin methods
        /// <summary>
        /// Return the user Bin value of current user (internal bin ID)
        /// </summary>
        /// <param name="_userID"></param>
        /// <returns>User bin ID or -1 if NOT_OK</returns>
        public ReturnCodeGeneric<int> GetSystemUserBinID(int _userID)
        {
            // Starts at -1 so any path that does not reach a bin ID, including a caught exception,
            // returns -1. The return code, by contrast, is copied from the lookup below.
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(-1);

            try
            {
                ReturnCodeGeneric<ILogicBin> rcSystemUserBin = GetSystemUserBin(_userID);
                retVal.ReturnCode = rcSystemUserBin;
                // A successful lookup can still carry a null bin when no user bin exists yet; then
                // the result is OK with value -1, so callers must test the value and not only the
                // code.
                if ((rcSystemUserBin) && (rcSystemUserBin.ReturnValue != null))
                {
                    // The ID is read through ILogicInternalBin; a bin that does not implement it
                    // leaves the value at -1.
                    ILogicInternalBin logicInternalBin = rcSystemUserBin.ReturnValue as ILogicInternalBin;
                    if (logicInternalBin != null)
                    {
                        retVal.ReturnValue = logicInternalBin.ID.Value;
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }

            return retVal;
        }

        /// <summary>
        /// Gives callers without a transaction a way to look up a user's bin. It creates its own
        /// data-access transaction, never begins it, passes it as the context of the private
        /// overload, then rolls it back if open and destroys it.
        /// </summary>
        public ReturnCodeGeneric<ILogicBin> GetSystemUserBin(int _userID)
        {
            ReturnCodeGeneric<ILogicBin> retVal = new ReturnCodeGeneric<ILogicBin>(null);
            IDADBTransaction dADBTransaction = null;

            try
            {
                //Create Transaction
                dADBTransaction = DataAccess.DAFactory.Instance.CreateIDADBTransaction("LogicBin");

                retVal = GetSystemUserBin(dADBTransaction, _userID);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }

            //Destroy Transaction
            try
            {
                // Cleanup sits in its own try block after the main one, so it runs even when the
                // lookup threw. A failure while rolling back or destroying is only logged and does
                // not replace the lookup result.
                if (dADBTransaction != null)
                {
                    if (dADBTransaction.IsTransactionOpened == true)
                    {
                        dADBTransaction.RollBackTransaction();
                    }
                    DataAccess.DAFactory.Instance.Destroy(dADBTransaction);
                    dADBTransaction = null;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }

            return retVal;
        }

        /// <summary>
        /// The lookup runs in the caller's _transaction, so it sees uncommitted rows written
        /// earlier in that transaction.
        /// </summary>
        private ReturnCodeGeneric<ILogicBin> GetSystemUserBin(IDADBTransaction _transaction, int _userID)
        {
            ReturnCodeGeneric<ILogicBin> retVal = new ReturnCodeGeneric<ILogicBin>(null);
            IDADBTransaction dADBTransaction = null;

            try
            {
                //Create Transaction
                dADBTransaction = DataAccess.DAFactory.Instance.CreateIDADBTransaction("LogicBin");

                // The query passes _transaction, not the locally created dADBTransaction, which is
                // only cleaned up below.
                ReturnCodeGeneric<IDABin> rcSystemUserBin = DataAccess.DAStatic.Instance.BinStatic.GetSystemUserBin(_transaction, _userID);
                retVal.ReturnCode = rcSystemUserBin;
                if ((rcSystemUserBin) && (rcSystemUserBin.ReturnValue != null))
                {
                    // Wraps the data-access row in a logic bin object, and only when the data
                    // layer reported success and returned a row.
                    ILogicInternalBin logicInternalBin = TORBETOR.IPDirector.Logic.LogicFactoryInternal.Instance.CreateILogicBin("LogicBin", rcSystemUserBin.ReturnValue);
                    retVal.ReturnValue = logicInternalBin;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }

            //Destroy Transaction
            try
            {
                if (dADBTransaction != null)
                {
                    if (dADBTransaction.IsTransactionOpened == true)
                    {
                        dADBTransaction.RollBackTransaction();
                    }
                    DataAccess.DAFactory.Instance.Destroy(dADBTransaction);
                    dADBTransaction = null;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }

            return retVal;
        }
        #endregion
        #region System Directory methods
        /// <summary>
        /// Creates the shared system directory named "Users Bin" as a child of _rootNode inside the
        /// caller's transaction, by building, checking and executing a new-bin action.
        /// CreateSystemUserDirectory and CreateSystemUserBin repeat the same three steps; only the
        /// parent, name and bin type differ. A null ReturnValue means nothing was created, and
        /// CreateUserBinStructure turns that into NOT_OK.
        /// </summary>
        private ReturnCodeGeneric<ILogicBin> CreateSystemDirectory(IDADBTransaction _transaction, ILogicBin _rootNode)
        {
            ILogicNewBinAction logicNewBinAction = null;
            ReturnCodeGeneric<ILogicBin> retVal = new ReturnCodeGeneric<ILogicBin>(null);
            ReturnCodeGeneric<ILogicNewBinParams> rcLogicNewBinParams = null;
            try
            {
                // The action object comes from the factory and must be handed back with
                // LogicFactory.Instance.Destroy, which the finally block does on every path,
                // exceptions included.
                logicNewBinAction = LogicFactory.Instance.CreateInstance<ILogicNewBinAction>("BinManager");
                if (logicNewBinAction != null)
                {
                    //Make NewBin of type SystemDirectory
                    rcLogicNewBinParams = logicNewBinAction.CreateParams(_rootNode as ILogicInternalBin, "Users Bin", string.Empty, CIPRemoteConstants.BinType.SystemDirectory, false, Guid.NewGuid(), true, true, _transaction);
                    // The params use the root cast to ILogicInternalBin, a fixed name, bin type
                    // SystemDirectory, a fresh Guid and _transaction. The new row is therefore
                    // written in the same transaction as the existence check that
                    // CreateUserBinStructure made just before.
                    if ((rcLogicNewBinParams == ReturnCode.OK) 
                        && (rcLogicNewBinParams.ReturnValue != null))
                    {
                        // CheckParams validates the params against this manager and yields the
                        // checked action object that Execute takes.
                        ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> rcLogicNewBinCheck = logicNewBinAction.CheckParams(this, rcLogicNewBinParams.ReturnValue);
                        if ((ReturnCode)rcLogicNewBinCheck)
                        {
                            // Execute runs the checked action. Its code becomes the result code,
                            // and the created bin is read from the execute result's NewBin.
                            ReturnCodeGeneric<ILogicNewBinExecute> rcLogicNewBinExecute = Execute(rcLogicNewBinCheck.ReturnValue);
                            retVal.ReturnCode = rcLogicNewBinExecute;
                            if ((rcLogicNewBinExecute) && (rcLogicNewBinExecute.ReturnValue != null) && (rcLogicNewBinExecute.ReturnValue.NewBin != null))
                            {
                                retVal.ReturnValue = rcLogicNewBinExecute.ReturnValue.NewBin;
                            }
                        }
                    }
                    else
                    {
                        // When building the params fails, their code is passed on so the caller
                        // sees why nothing was created.
                        retVal.ReturnCode = rcLogicNewBinParams;
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
            finally
            {
                if (logicNewBinAction != null)
                {
                    LogicFactory.Instance.Destroy(logicNewBinAction);
                    logicNewBinAction = null;
                }
            }
            return retVal;
        }
        #endregion
        #region System User Directory
        /// <summary>
        /// Creates the per-user directory under _systemDirectory with the same build, check and
        /// execute steps as CreateSystemDirectory, using bin type SystemUserDirectory. The name
        /// comes from the login of the user held by UserManager.DAUserManager, not from a
        /// parameter: for login "operator1" the directory is named "operator1".
        /// </summary>
        private ReturnCodeGeneric<ILogicBin> CreateSystemUserDirectory(IDADBTransaction _transaction, ILogicBin _systemDirectory)
        {
            ILogicNewBinAction logicNewBinAction = null;
            ReturnCodeGeneric<ILogicBin> retVal = new ReturnCodeGeneric<ILogicBin>(null);
            ReturnCodeGeneric<ILogicNewBinParams> rcLogicNewBinParams = null;
            try
            {
                logicNewBinAction = LogicFactory.Instance.CreateInstance<ILogicNewBinAction>("BinManager");
                if (logicNewBinAction != null)
                {
                    //Make NewBin of type SystemUserDirectory
                    rcLogicNewBinParams = logicNewBinAction.CreateParams(_systemDirectory as ILogicInternalBin, String.Format("{0}", UserManager.DAUserManager.UserLogin), string.Empty, CIPRemoteConstants.BinType.SystemUserDirectory, false, Guid.NewGuid(), true, true, _transaction);
                    // As in CreateSystemDirectory, any failure before Execute leaves ReturnValue
                    // null, which the caller treats as a failed creation.
                    if ((rcLogicNewBinParams == ReturnCode.OK) 
                        && (rcLogicNewBinParams.ReturnValue != null))
                    {
                        ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> rcLogicNewBinCheck = logicNewBinAction.CheckParams(this, rcLogicNewBinParams.ReturnValue);
                        if ((ReturnCode)rcLogicNewBinCheck)
                        {
                            ReturnCodeGeneric<ILogicNewBinExecute> rcLogicNewBinExecute = Execute(rcLogicNewBinCheck.ReturnValue);
                            retVal.ReturnCode = rcLogicNewBinExecute;
                            if ((rcLogicNewBinExecute) && (rcLogicNewBinExecute.ReturnValue != null) && (rcLogicNewBinExecute.ReturnValue.NewBin != null))
                            {
                                retVal.ReturnValue = rcLogicNewBinExecute.ReturnValue.NewBin;
                            }
                        }
                    }
                    else
                    {
                        retVal.ReturnCode = rcLogicNewBinParams;
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
            finally
            {
                // Destroying the action in finally keeps the factory's instances balanced even
                // when CheckParams or Execute throws.
                if (logicNewBinAction != null)
                {
                    LogicFactory.Instance.Destroy(logicNewBinAction);
                    logicNewBinAction = null;
                }
            }
            return retVal;
        }
        #endregion
        #region System User Bin
        /// <summary>
        /// Creates the user's own bin under _systemUserDirectory with bin type SystemUserBin,
        /// following the same steps as the two directory creators. The display name is the current
        /// login followed by "'s Bin", so login "operator1" gives "operator1's Bin". Like the
        /// directory name, it depends on UserManager.DAUserManager, not on a user ID argument.
        /// </summary>
        private ReturnCodeGeneric<ILogicBin> CreateSystemUserBin(IDADBTransaction _transaction, ILogicBin _systemUserDirectory)
        {
            ILogicNewBinAction logicNewBinAction = null;
            ReturnCodeGeneric<ILogicBin> retVal = new ReturnCodeGeneric<ILogicBin>(null);
            ReturnCodeGeneric<ILogicNewBinParams> rcLogicNewBinParams = null;
            try
            {
                logicNewBinAction = LogicFactory.Instance.CreateInstance<ILogicNewBinAction>("BinManager");
                if (logicNewBinAction != null)
                {
                    //Make NewBin of type SystemUserBin
                    rcLogicNewBinParams = logicNewBinAction.CreateParams(_systemUserDirectory as ILogicInternalBin, String.Format("{0}'s Bin", UserManager.DAUserManager.UserLogin), string.Empty, CIPRemoteConstants.BinType.SystemUserBin, false, Guid.NewGuid(), true, true, _transaction);
                    if ((rcLogicNewBinParams == ReturnCode.OK) 
                        && (rcLogicNewBinParams.ReturnValue != null))
                    {
                        ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> rcLogicNewBinCheck = logicNewBinAction.CheckParams(this, rcLogicNewBinParams.ReturnValue);
                        if ((ReturnCode)rcLogicNewBinCheck)
                        {
                            ReturnCodeGeneric<ILogicNewBinExecute> rcLogicNewBinExecute = Execute(rcLogicNewBinCheck.ReturnValue);
                            retVal.ReturnCode = rcLogicNewBinExecute;
                            if ((rcLogicNewBinExecute) && (rcLogicNewBinExecute.ReturnValue != null) && (rcLogicNewBinExecute.ReturnValue.NewBin != null))
                            {
                                retVal.ReturnValue = rcLogicNewBinExecute.ReturnValue.NewBin;
                            }
                        }
                    }
                    else
                    {
                        retVal.ReturnCode = rcLogicNewBinParams;
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
            finally
            {
                if (logicNewBinAction != null)
                {
                    LogicFactory.Instance.Destroy(logicNewBinAction);
                    logicNewBinAction = null;
                }
            }
            return retVal;
        }
        #endregion
        #region UserBinStructure
        /// <summary>
        /// Makes sure the current user's system directory, user directory and user bin exist,
        /// creating only the missing levels in one serializable transaction. It returns NOT_OK
        /// without touching the database when the user is not authenticated or no floating licence
        /// is available. After a successful run it refreshes the hierarchy and raises
        /// HierarchyChanged, but only if at least one level was created.
        /// </summary>
        public ReturnCode CreateUserBinStructure()
        {
            ReturnCode retVal = ReturnCode.NOT_OK;
            IDADBTransaction dADBTransaction = null;
            ILogicBin systemDirectory = null;
            ILogicBin systemUserDirectory = null;
            ILogicBin systemUserBin = null;
            // These flags record which levels this call created, as opposed to found. They drive
            // both the HierarchyChanged event and the in-memory cleanup in finally.
            bool systemDirectoryCreated = false;
            bool systemUserDirectoryCreated = false;
            bool systemUserBinCreated = false;

            try
            {
                if (UserManager.DAUserManager.IsUserAuthentified == true)
                {
                    //Check if there is a license for the current user
                    ReturnCodeGeneric<int> rcUserLicence = DataAccess.DAStatic.Instance.LicenceStatic.GetFloatingLicenceInDB(null, 30, 90);
                    // The structure is built only when the licence query succeeds and returns a
                    // value above zero. A value of 0 leaves retVal at NOT_OK, and no transaction
                    // is opened.
                    if ((rcUserLicence != null) 
                        && (rcUserLicence) 
                        && (rcUserLicence.ReturnValue > 0))
                    {
                        //Create Transaction
                        dADBTransaction = DataAccess.DAFactory.Instance.CreateIDADBTransaction("LogicBin");
                        // Serializable isolation keeps the existence checks below and the inserts
                        // that follow them consistent against other sessions running the same
                        // sequence. This stops two sessions from both reading a level as missing
                        // and committing a duplicate.
                        retVal = dADBTransaction.BeginTransaction(System.Data.IsolationLevel.Serializable);

                        if (retVal == ReturnCode.OK)
                        {
                            //Check if System Directory already exist in DB
                            ReturnCodeGeneric<ILogicBin> rcSystemDirectory = GetSystemDirectory(dADBTransaction);
                            // Each step overwrites retVal, so after the chain it holds the code of
                            // the last step that ran.
                            retVal = rcSystemDirectory;
                            if (retVal == ReturnCode.OK)
                            {
                                if (rcSystemDirectory.ReturnValue != null)
                                {
                                    systemDirectory = rcSystemDirectory.ReturnValue;
                                }
                                else
                                {
                                    // A missing system directory is created under the hierarchy
                                    // root. A successful call that returns no bin is downgraded to
                                    // NOT_OK, so the later steps do not run.
                                    ReturnCodeGeneric<ILogicBin> rcSystemDirectoryCreation = CreateSystemDirectory(dADBTransaction, BinHierarchy.Root.Item);
                                    retVal = rcSystemDirectoryCreation;
                                    if (retVal == ReturnCode.OK)
                                    {
                                        if (rcSystemDirectoryCreation.ReturnValue != null)
                                        {
                                            systemDirectoryCreated = true;
                                            systemDirectory = rcSystemDirectoryCreation.ReturnValue;
                                        }
                                        else
                                        {
                                            retVal = ReturnCode.NOT_OK;
                                        }
                                    }
                                }
                            }
                        }

                        // Each level runs only if the previous one produced a bin; a failure at
                        // any level leaves the later references null and skips the rest. Example:
                        // if BeginTransaction fails, all three blocks are skipped and the
                        // transaction is rolled back below.
                        if (systemDirectory != null)
                        {
                            //Check if System User Directory already exist in DB
                            ReturnCodeGeneric<ILogicBin> rcSystemUserDirectory = GetSystemUserDirectory(dADBTransaction, UserManager.DAUserManager.UserID);
                            // The user ID comes from UserManager.DAUserManager, the same source
                            // the creators use for the names, so lookup and creation refer to the
                            // same user.
                            retVal = rcSystemUserDirectory;
                            if (retVal == ReturnCode.OK)
                            {
                                if (rcSystemUserDirectory.ReturnValue != null)
                                {
                                    systemUserDirectory = rcSystemUserDirectory.ReturnValue;
                                }
                                else
                                {
                                    // The parent is the directory found or created above, so a
                                    // system directory inserted earlier in this uncommitted
                                    // transaction is already used as a parent.
                                    ReturnCodeGeneric<ILogicBin> rcSystemUserDirectoryCreation = CreateSystemUserDirectory(dADBTransaction, systemDirectory);
                                    retVal = rcSystemUserDirectoryCreation;
                                    if (retVal == ReturnCode.OK)
                                    {
                                        if (rcSystemUserDirectoryCreation.ReturnValue != null)
                                        {
                                            systemUserDirectoryCreated = true;
                                            systemUserDirectory = rcSystemUserDirectoryCreation.ReturnValue;
                                        }
                                        else
                                        {
                                            retVal = ReturnCode.NOT_OK;
                                        }
                                    }
                                }
                            }
                        }

                        if (systemUserDirectory != null)
                        {
                            //Check if System User Bin already exist in DB
                            ReturnCodeGeneric<ILogicBin> rcSystemUserBin = GetSystemUserBin(dADBTransaction, UserManager.DAUserManager.UserID);
                            retVal = rcSystemUserBin;
                            if (retVal == ReturnCode.OK)
                            {
                                if (rcSystemUserBin.ReturnValue != null)
                                {
                                    systemUserBin = rcSystemUserBin.ReturnValue;
                                }
                                else
                                {
                                    ReturnCodeGeneric<ILogicBin> rcSystemUserBinCreation = CreateSystemUserBin(dADBTransaction, systemUserDirectory);
                                    retVal = rcSystemUserBinCreation;
                                    if (retVal == ReturnCode.OK)
                                    {
                                        if (rcSystemUserBinCreation.ReturnValue != null)
                                        {
                                            systemUserBinCreated = true;
                                            systemUserBin = rcSystemUserBinCreation.ReturnValue;
                                        }
                                        else
                                        {
                                            retVal = ReturnCode.NOT_OK;
                                        }
                                    }
                                }
                            }
                        }

                        // Commit is reached only when all three levels are present, whether found
                        // or created; a missing level rolls back everything inserted in this call.
                        // The code returned by CommitTransaction is not read, so retVal still
                        // holds the result of the last lookup or creation.
                        if (systemUserBin != null)
                        {
                            dADBTransaction.CommitTransaction();
                        }
                        else
                        {
                            dADBTransaction.RollBackTransaction();
                        }

                        //Send event if something has been created
                        if (retVal)
                        {
                            // The event is raised only for a successful run that created
                            // something. A call that finds all three levels already present raises
                            // nothing. RefreshLogicHierarchy runs first, so the hierarchy is
                            // refreshed before listeners receive m_BinHierarchy.
                            if ((systemDirectoryCreated == true)
                                || (systemUserDirectoryCreated == true)
                                || (systemUserBinCreated == true))
                            {
                                //refresh ILogicHierarchy and raise HierarchyChanged Event
                                RefreshLogicHierarchy();
                                m_HierarchyChanged.RaiseEvent(this, m_BinHierarchy);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
                // An exception forces NOT_OK, so the finally block removes the in-memory entries
                // of any bins created before it.
                retVal = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (dADBTransaction != null)
                    {
                        // On failure the database rows are rolled back, and the in-memory entries
                        // of bins created by this call are removed child first: user bin, then
                        // user directory, then system directory. Levels that were found rather
                        // than created are left in m_BinTree.
                        if (!retVal)
                        {
                            if ((systemUserBinCreated) && (systemUserBin != null))
                            {
                                m_BinTree.RemoveInMemory(systemUserBin.ID.Value);
                            }
                            if ((systemUserDirectoryCreated) && (systemUserDirectory != null))
                            {
                                m_BinTree.RemoveInMemory(systemUserDirectory.ID.Value);
                            }
                            if ((systemDirectoryCreated) && (systemDirectory != null))
                            {
                                m_BinTree.RemoveInMemory(systemDirectory.ID.Value);
                            }
                        }

                        // When neither commit nor rollback above ran, for example after an
                        // exception, the transaction is still open and is rolled back here before
                        // being destroyed.
                        if (dADBTransaction.IsTransactionOpened == true)
                        {
                            dADBTransaction.RollBackTransaction();
                        }
                        DataAccess.DAFactory.Instance.Destroy(dADBTransaction);
                        dADBTransaction = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
                }
            }

            return retVal;
        }
        #endregion
        #region Delete UserBinStructure
        /// <summary>
        /// Deletes the given user's system user directory with a delete-bin action, answering every
        /// query with a yes answer so no user interaction is needed. The returned code is the
        /// lookup's code: OK is also returned when the user has no directory, in which case nothing
        /// is deleted. The outcome of Execute is not read.
        /// </summary>
        public ReturnCode DeleteUserBinStructure(int _userID)
        {
            ReturnCode retVal = ReturnCode.NOT_OK;

            try
            {
                //GetSystemUserDirectory
                ReturnCodeGeneric<ILogicBin> rcSystemUserDirectory = GetSystemUserDirectory(_userID);
                retVal = rcSystemUserDirectory;
                if ((retVal) && (rcSystemUserDirectory.ReturnValue != null))
                {
                    //CreateDeleteBinAction
                    ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty>> rcCheckDeleteAction = CreateDeleteBinAction(rcSystemUserDirectory.ReturnValue);
                    if (rcCheckDeleteAction)
                    {
                        // For each query, the first answer whose Guid is General_YES or
                        // General_YESTOALL is chosen; if neither is offered, the query's items get
                        // null as their answer.
                        foreach (ILogicQuery logicQuery in rcCheckDeleteAction.ReturnValue.QueryList)
                        {
                            ILogicAnswerItem logicYesAnswer = null;
                            foreach (ILogicAnswerItem logicAnswer in logicQuery.AnswerList)
                            {
                                if ((logicAnswer.Guid == LogicActionGuid.Answer.General_YES)
                                    || (logicAnswer.Guid == LogicActionGuid.Answer.General_YESTOALL))
                                {
                                    logicYesAnswer = logicAnswer;
                                    break;
                                }
                            }
                            // Every item of the query gets the same chosen answer.
                            foreach (ILogicQueryItem loginQueryItem in logicQuery.QueryList)
                            {
                                loginQueryItem.UserAnswer = logicYesAnswer;
                            }
                        }
                        // Execute runs once, after all queries have been answered.
                        Execute(rcCheckDeleteAction.ReturnValue);
                    }
                }
                

            }
            catch (Exception exc)
            {
                retVal = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
            
            return retVal;
        }

        /// <summary>
        /// Deletes _bin with the same delete-action pattern as DeleteUserBinStructure but returns
        /// nothing. Only General_YES is accepted, and since the loop does not break, the last
        /// matching answer in the list is used. The check result is not tested first, so a null
        /// ReturnValue throws and ends up in the catch, which only logs it.
        /// </summary>
        private void InternalDeleteBin(ILogicBin _bin)
        {
            try
            {
                //CreateDeleteBinAction
                ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty>> rcCheckDeleteAction = CreateDeleteBinAction(_bin);
                foreach (ILogicQuery logicQuery in rcCheckDeleteAction.ReturnValue.QueryList)
                {
                    ILogicAnswerItem logicYesAnswer = null;
                    foreach (ILogicAnswerItem logicAnswer in logicQuery.AnswerList)
                    {
                        if (logicAnswer.Guid == LogicActionGuid.Answer.General_YES)
                        {
                            logicYesAnswer = logicAnswer;
                        }
                    }
                    foreach (ILogicQueryItem loginQueryItem in logicQuery.QueryList)
                    {
                        loginQueryItem.UserAnswer = logicYesAnswer;
                    }
                }
                Execute(rcCheckDeleteAction.ReturnValue);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }

        /// <summary>
        /// Deletes three bins identified only by fixed IDs, in the order 2824, 2823, 2822. Each bin
        /// object is created empty and carries nothing but its ID when handed to InternalDeleteBin.
        /// Because InternalDeleteBin catches and logs its own exceptions, a failure on one ID does
        /// not stop the next.
        /// </summary>
        public void DeleteTempBin()
        {
            ILogicBin trashExcludingSubArchiveBin = LogicFactory.Instance.CreateILogicBin(string.Empty);
            trashExcludingSubArchiveBin.ID.Value = 2824;
            InternalDeleteBin(trashExcludingSubArchiveBin);


            ILogicBin trashBin = LogicFactory.Instance.CreateILogicBin(string.Empty);
            trashBin.ID.Value = 2823;
            InternalDeleteBin(trashBin);

            ILogicBin subArchiveTrashBin = LogicFactory.Instance.CreateILogicBin(string.Empty);
            subArchiveTrashBin.ID.Value = 2822;
            InternalDeleteBin(subArchiveTrashBin);
        }
        #endregion
        #region Get User Bins
        /// <summary>
        /// Get List of bins for the current user
        /// </summary>
        /// <returns>List of ILogicBin</returns>
        public ReturnCodeGeneric<ILogicList<ILogicBin>> GetUserBins()
        {
            // Starts with a null list, so a failed data-access call returns its own code with no
            // list.
            ReturnCodeGeneric<ILogicList<ILogicBin>> retVal = new ReturnCodeGeneric<ILogicList<ILogicBin>>(null);
            try
            {
                // Bins are selected through the user manager object held by
                // UserManager.DAUserManager rather than by a user ID argument.
                ReturnCodeGeneric<List<IDABin>> listDABin = DataAccess.DAStatic.Instance.BinStatic.GetUserBins(UserManager.DAUserManager);
                retVal.ReturnCode = listDABin;
                if (listDABin)
                {
                    // The internal factory converts the data-access bins into logic bins, and only
                    // when the query succeeded.
                    retVal.ReturnValue = TORBETOR.IPDirector.Logic.LogicFactoryInternal.Instance.CreateILogicListInternal<ILogicBin, IDABin>("BinManager", listDABin.ReturnValue);
                }
                
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
                // An exception replaces whatever code was set before it with NOT_OK.
                retVal.ReturnCode = ReturnCode.NOT_OK;
            }
            
            return retVal;
        }
        #endregion
        #endregion
        #region Event Handlers
        /// <summary>
        /// Rebuilds the nested-set tree on every connection status change of the remote database,
        /// whatever the new status e is.
        /// </summary>
        private void m_IpRemoteDb_StatusChanged(IDARemoteDB _sender, DAConnectionStatus e)
        {
            try
            {
                RefreshNestedSetTree();
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }

        private void Event_IpClientBinCommand(ILogicIpClientBinCommand _sender, ILogicEventData _data)
        {
            try
            {
                // The handler only queues the event and does no processing itself. The third
                // argument false marks it as a normal command, in contrast to the error handler
                // below.
                CAVSPEvent avspEvent = new CAVSPEvent(LogicIpdpFamily.IpClientBinCommand, _data, false);
                m_AVSPEventQueue.Enqueue(avspEvent);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }

        private void Event_IpClientBinCommandError(ILogicIpClientBinCommand _sender, ILogicEventData _data)
        {
            try
            {
                // Same family as a normal command, but the flag set to true marks the event as an
                // error.
                CAVSPEvent avspEvent = new CAVSPEvent(LogicIpdpFamily.IpClientBinCommand, _data, true);
                m_AVSPEventQueue.Enqueue(avspEvent);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }

        private void Event_IpClientBinNotify(ILogicIpClientBinNotify _sender, ILogicEventData _data)
        {
            try
            {
                // Notifications use the notify family, commands the command family.
                CAVSPEvent avspEvent = new CAVSPEvent(LogicIpdpFamily.IpClientBinNotify, _data, false);
                m_AVSPEventQueue.Enqueue(avspEvent);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }
        #endregion
    }
}
