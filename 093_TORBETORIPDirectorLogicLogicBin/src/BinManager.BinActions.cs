using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /// <summary>
    /// BinManager implement the interface for the internal/external modules
    /// for manage and operate with the Bins in the IP_Director
    /// </summary>
    internal partial class BinManager : MngtActionBase, ILogicPrivateBinManager
    {
        //--CREATION OF NEW BIN--
        #region method ILogicBinManager.CreateNewBinAction(ILogicBin _parent, string _name, CIPRemoteConstants.BinType _type)
        /// <summary>
        /// To create a command object to create a new bin.
        /// </summary>
        /// <param name="_parent" type="TORBETOR.IPDirector.Logic.LogicData.ILogicBin">Parent Bin</param>
        /// <param name="_name" type="System.String">The bin name to be created</param>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> 
            CreateNewBinAction(ILogicBin _parent, string _name, CIPRemoteConstants.BinType _type)
        {
            // Defaults: empty description, user rights enforced, new Guid, bin persisted and not
            // kept only in memory.
            return CreateNewBinAction(_parent, _name, String.Empty, _type, false);
        }
        #endregion

        #region method ILogicBinManager.CreateNewBinAction(TORBETOR.IPDirector.Logic.LogicData.ILogicBin _parent, string _name, string _desc, CIPRemoteConstants.BinType _type)
        /// <summary>
        /// To create a command object to create a new bin.
        /// </summary>
        /// <param name="_parent" type="TORBETOR.IPDirector.Logic.LogicData.ILogicBin">Parent Bin</param>
        /// <param name="_name" type="System.String">The bin name to be created</param>
        /// <param name="_desc" type="System.String">The bin description to be created</param>
        /// <param name="_type" type="CIPRemoteConstants.BinType">The bin type to be created</param>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> 
            CreateNewBinAction(ILogicBin _parent, string _name, string _desc, CIPRemoteConstants.BinType _type)
        {
            return CreateNewBinAction(_parent, _name, _desc, _type, false);
        }
        #endregion

        #region method ILogicBinManager.Execute(TORBETOR.IPDirector.Logic.LogicAction.ILogicActionCheckBase<ILogicNewBinParams, IEmpty> _checkParams)
        /// <summary>
        /// Execute method buildup and execute CommandSaveNewBin
        /// </summary>
        /// <param name="_checkParams" type="TORBETOR.IPDirector.Logic.LogicAction.ILogicActionCheckBase<ILogicNewBinParams, IEmpty>">
        /// Object contain all params to must be use by the CommandSaveNewBin 
        /// The Check method was success completed.
        /// </param>
        /// <returns>Return a ReturnCode Object - OK completed or KO  if method fails and ReturnValue=null</returns>
        public ReturnCodeGeneric<ILogicNewBinExecute> Execute(ILogicActionCheckBase<ILogicNewBinParams, IEmpty> _checkParams)
        {
            // Execute does not reuse the action that produced the check object. It asks the
            // factory for a fresh instance and relies only on _checkParams.
            ILogicNewBinAction l_Action = null;
            ReturnCodeGeneric<ILogicNewBinExecute> l_RetCode =
                   new ReturnCodeGeneric<ILogicNewBinExecute>(ReturnCode.NOT_OK, null);
            try
            {
                // If the factory returns null, the next line throws NullReferenceException, which
                // the catch below logs, and NOT_OK is returned.
                l_Action = LogicFactory.Instance.CreateInstance<ILogicNewBinAction>("BinManager");
                // The manager passes itself so the action can call back into it while executing.
                l_RetCode = l_Action.Execute(this, _checkParams);
            }
            catch (Exception ex)
            {
                // Execution errors are swallowed after logging. The caller sees NOT_OK with a null
                // result and no exception.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                if (l_Action != null)
                {
                    // Destroying in finally hands the instance back to the factory even when
                    // Execute threw.
                    LogicFactory.Instance.Destroy(l_Action);
                    l_Action = null;
                }
            }
            return l_RetCode;
        }
        #endregion


        //--CREATION OF NEW BIN WITH GUID--
        #region method ILogicBinManager.CreateNewBinAction(ILogicBin _parent, string _name, Guid _binGuid)
        /// <summary>
        /// To create a command object to create a new bin with associate a Guid to it.
        /// </summary>
        /// <param name="_parent" type="TORBETOR.IPDirector.Logic.LogicData.ILogicBin">Parent Bin</param>
        /// <param name="_name" type="System.String">The bin name to be created</param>
        /// <param name="_binGuid" type="Guid">The bin guid to be created</param>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>>
            CreateNewBinAction(ILogicBin _parent, string _name, Guid _binGuid)
        {
            // The caller's Guid is kept, so the new bin's identity is chosen from outside. The
            // type is always BIN and user rights are always checked.
            return CreateNewBinAction(_parent, _name, String.Empty, CIPRemoteConstants.BinType.BIN, false, _binGuid);
        }
        #endregion

        //--CREATION OF NEW BIN USERBINS--
        #region method ILogicBinManager.CreateNewBinAction(ILogicBin _parent, string _name, bool _ignoreUserRights)
        /// <summary>
        /// To create a command object to create a new user bin.
        /// </summary>
        /// <param name="_parent" type="TORBETOR.IPDirector.Logic.LogicData.ILogicBin">Parent Bin</param>
        /// <param name="_name" type="System.String">The bin name to be created</param>
        /// <param name="_ignoreUserRights" type="System.Boolean">ignore user rights</param>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> 
            CreateNewBinAction(ILogicBin _parent, string _name, bool _ignoreUserRights)
        {
            // Only this overload and the ones taking an explicit flag can bypass user rights. The
            // type is always BIN.
            return CreateNewBinAction(_parent, _name, String.Empty, CIPRemoteConstants.BinType.BIN, _ignoreUserRights);
        }
        #endregion

        #region method ILogicBinManager.CreateNewBinAction(ILogicBin _parent, string _name, CIPRemoteConstants.BinType _type, bool _InsertInMemory)
        /// <summary>
        /// To create a command object to create a new bin.
        /// </summary>
        /// <param name="_parent" type="TORBETOR.IPDirector.Logic.LogicData.ILogicBin">Parent Bin</param>
        /// <param name="_name" type="System.String">The bin name to be created</param>
        /// <param name="_type" type="CIPRemoteConstants.BinType">User bin type</param>
        /// <param name="_InsertInMemory" type="System.Boolean">Insert Bin only in memory</param>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> 
            CreateNewBinAction(ILogicBin _parent, string _name, CIPRemoteConstants.BinType _type, bool _InsertInMemory)
        {
            // A new Guid is generated on every call, so two calls with the same parent and name
            // produce two check objects for distinct bins.
            return CreateNewBinAction(_parent, _name, String.Empty, _type, false, Guid.NewGuid(), _InsertInMemory);
        }
        #endregion

        #region method ILogicBinManager.CreateNewBinAction(ILogicBin _parent, string _name, bool _ignoreUserRights, CIPRemoteConstants.BinType _type)
        /// <summary>
        /// To create a command object to create a new user bin.
        /// </summary>
        /// <param name="_parent" type="TORBETOR.IPDirector.Logic.LogicData.ILogicBin">Parent Bin</param>
        /// <param name="_name" type="System.String">The bin name to be created</param>
        /// <param name="_ignoreUserRights" type="System.Boolean">ignore user rights</param>
        /// <param name="_type" type="CIPRemoteConstants.BinType">The bin type</param>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>>
            CreateNewBinAction(ILogicBin _parent, string _name, bool _ignoreUserRights, CIPRemoteConstants.BinType _type)
        {
            return CreateNewBinAction(_parent, _name, String.Empty, _type, _ignoreUserRights);
        }
        #endregion

        #region method ILogicBinManager.CreateNewBinAction(TORBETOR.IPDirector.Logic.LogicData.ILogicBin _parent, string _name, string _desc, bool _ignoreUserRights)
        /// <summary>
        /// To create a command object to create a new bin.
        /// </summary>
        /// <param name="_parent" type="TORBETOR.IPDirector.Logic.LogicData.ILogicBin">Parent Bin</param>
        /// <param name="_name" type="System.String">The bin name to be created</param>
        /// <param name="_desc" type="System.String">The bin description</param>
        /// <param name="_ignoreUserRights" type="System.Boolean">ignore user rights</param>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>>
            CreateNewBinAction(ILogicBin _parent, string _name, string _desc, bool _ignoreUserRights)
        {
            return CreateNewBinAction(_parent, _name, _desc, CIPRemoteConstants.BinType.BIN, _ignoreUserRights);
        }
        #endregion

        #region method ILogicBinManager.CreateNewBinAction(TORBETOR.IPDirector.Logic.LogicData.ILogicBin _parent, string _name, string _desc, CIPRemoteConstants.BinType _type, bool _ignoreUserRights)
        /// <summary>
        /// To create a command object to create a new user bin.
        /// </summary>
        /// <param name="_parent" type="TORBETOR.IPDirector.Logic.LogicData.ILogicBin">Parent Bin</param>
        /// <param name="_name" type="System.String">The bin name to be created</param>
        /// <param name="_desc" type="System.String">The bin description</param>
        /// <param name="_type" type="CIPRemoteConstants.BinType">The bin type</param>
        /// <param name="_ignoreUserRights" type="System.Boolean">ignore user rights</param>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>>
            CreateNewBinAction(ILogicBin _parent, string _name, string _desc, CIPRemoteConstants.BinType _type, bool _ignoreUserRights)
        {
            // The Guid is created here, once per check request. Executing the same check object
            // twice reuses that Guid and does not create a new one.
            return CreateNewBinAction(_parent, _name, _desc, _type, _ignoreUserRights, Guid.NewGuid());
        }
        #endregion

        #region method ILogicBinManager.CreateNewBinAction(TORBETOR.IPDirector.Logic.LogicData.ILogicBin _parent, string _name, string _desc, CIPRemoteConstants.BinType _type, bool _ignoreUserRights, Guid _binGuid)
        /// <summary>
        /// To create a command object to create a new user bin.
        /// </summary>
        /// <param name="_parent" type="TORBETOR.IPDirector.Logic.LogicData.ILogicBin">Parent Bin</param>
        /// <param name="_name" type="System.String">The bin name to be created</param>
        /// <param name="_desc" type="System.String">The bin description</param>
        /// <param name="_type" type="CIPRemoteConstants.BinType">The bin type</param>
        /// <param name="_ignoreUserRights" type="System.Boolean">ignore user rights</param>
        /// <param name="_binGuid" type="Guid">The bin guid to be created</param>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>>
            CreateNewBinAction(ILogicBin _parent, string _name, string _desc, CIPRemoteConstants.BinType _type, bool _ignoreUserRights, Guid _binGuid)
        {
            return CreateNewBinAction(_parent, _name, _desc, _type, _ignoreUserRights, _binGuid, false);
        }
        #endregion

        #region method ILogicBinManager.CreateNewBinAction(TORBETOR.IPDirector.Logic.LogicData.ILogicBin _parent, string _name, string _desc, CIPRemoteConstants.BinType _type, bool _ignoreUserRights, Guid _binGuid, bool _insertInMemory)
        /// <summary>
        /// To create a command object to create a new user bin.
        /// </summary>
        /// <param name="_parent" type="TORBETOR.IPDirector.Logic.LogicData.ILogicBin">Parent Bin</param>
        /// <param name="_name" type="System.String">The bin name to be created</param>
        /// <param name="_desc" type="System.String">The bin description</param>
        /// <param name="_type" type="CIPRemoteConstants.BinType">The bin type</param>
        /// <param name="_ignoreUserRights" type="System.Boolean">ignore user rights</param>
        /// <param name="_binGuid" type="Guid">The bin guid to be created</param>
        /// <param name="_insertInMemory" type="bool">insert bin only in memory</param>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>>
            CreateNewBinAction(ILogicBin _parent, string _name, string _desc, CIPRemoteConstants.BinType _type, bool _ignoreUserRights, Guid _binGuid,bool _insertInMemory)
        {
            // Passing a null transaction is the default for every overload except the one that
            // takes an explicit transaction.
            return CreateNewBinAction(_parent, _name, _desc, _type, _ignoreUserRights, _binGuid, _insertInMemory, null);
        }
        #endregion

        #region method ILogicBinManager.CreateNewBinAction(ILogicBin _parent, string _name, CIPRemoteConstants.BinType _type, IDADBTransaction _transaction)
        /// <summary>
        /// To create a command object to create a new bin.
        /// </summary>
        /// <param name="_parent" type="TORBETOR.IPDirector.Logic.LogicData.ILogicBin">Parent Bin</param>
        /// <param name="_name" type="System.String">The bin name to be created</param>
        /// <param name="_type" type="CIPRemoteConstants.BinType">The bin type to be created</param>
        /// <param name="_transaction" type="TORBETOR.IPDirector.DataAccess.DADataObject.IDADBTransaction">The transaction to execute the query</param>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>>
            CreateNewBinAction(ILogicBin _parent, string _name, CIPRemoteConstants.BinType _type, IDADBTransaction _transaction)
        {
            // This transaction overload always inserts in memory, always checks user rights, uses
            // an empty description and generates a new Guid. A caller that needs other values must
            // use the full overload and pass the transaction there.
            return CreateNewBinAction(_parent, _name, String.Empty, _type, false, Guid.NewGuid(), true, _transaction);
        }
        #endregion

        #region method ILogicBinManager.CreateNewBinAction(TORBETOR.IPDirector.Logic.LogicData.ILogicBin _parent, string _name, string _desc, CIPRemoteConstants.BinType _type, bool _ignoreUserRights, Guid _binGuid, bool _insertInMemory, IDADBTransaction _transaction)
        /// <summary>
        /// To create a command object to create a new bin.
        /// </summary>
        /// <param name="_parent" type="TORBETOR.IPDirector.Logic.LogicData.ILogicBin">Parent Bin</param>
        /// <param name="_name" type="System.String">The bin name to be created</param>
        /// <param name="_desc" type="System.String">The bin description</param>
        /// <param name="_type" type="CIPRemoteConstants.BinType">The bin type</param>
        /// <param name="_ignoreUserRights" type="System.Boolean">ignore user rights</param>
        /// <param name="_binGuid" type="Guid">The bin guid to be created</param>
        /// <param name="_insertInMemory" type="bool">insert bin only in memory</param>
        /// <param name="_transaction" type="TORBETOR.IPDirector.DataAccess.DADataObject.IDADBTransaction">The transaction to execute the query</param>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>>
            CreateNewBinAction(ILogicBin _parent, string _name, string _desc, CIPRemoteConstants.BinType _type, bool _ignoreUserRights, Guid _binGuid,bool _insertInMemory, IDADBTransaction _transaction)
        {
            ILogicNewBinAction l_Action = null;
            ReturnCodeGeneric<ILogicNewBinParams> l_RealParams = null;
            // This NOT_OK result with a null value is what the caller gets when the factory
            // returns no action or when any step throws.
            ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> l_RetCode =
                new ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>>(ReturnCode.NOT_OK, null);
            try
            {
                l_Action = LogicFactory.Instance.CreateInstance<ILogicNewBinAction>("BinManager");
                if (l_Action != null)
                {
                    // The parent is passed through an "as" cast to ILogicInternalBin, so a parent
                    // that does not implement that interface reaches CreateParams as null instead
                    // of throwing here. A null parent also arrives as null.
                    l_RealParams = l_Action.CreateParams((ILogicBin)(_parent as ILogicInternalBin), _name, _desc, _type, _ignoreUserRights, _binGuid, _insertInMemory, _transaction);
                    // Both conditions are needed. Only an OK code with a non-null parameter object
                    // goes on to CheckParams; any other outcome skips the check.
                    if ((ReturnCode)l_RealParams == ReturnCode.OK && l_RealParams.ReturnValue != null)
                    {
                        l_RetCode = l_Action.CheckParams(this, l_RealParams.ReturnValue);
                    }
                    else
                    {
                        // Only the code is copied here and ReturnValue stays null. If CreateParams
                        // reports OK but gives no parameter object, the caller receives OK with a
                        // null check object, so callers must test ReturnValue as well as the code.
                        l_RetCode.ReturnCode = l_RealParams.ReturnCode;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failure in CreateParams or
                // CheckParams shows up to the caller only as NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                if (l_Action != null)
                {
                    // The action is released whether the check succeeded, failed or threw. The
                    // returned check object must therefore carry everything Execute will need,
                    // because this action instance is gone by then.
                    LogicFactory.Instance.Destroy(l_Action);
                    l_Action = null;
                }
            }
            return l_RetCode;
        }
        #endregion


        //--MOVE BINS--
        #region method ILogicBinManager.CreateMoveBinAction(ILogicBin _newParentBin, ILogicBin _bin)
        /// <summary>
        /// To create a command object to move a bin from one branch to other.
        /// </summary>
        /// <param name="_newParentBin" type="TORBETOR.IPDirector.Logic.LogicData.ILogicBin">New Parent Bin</param>
        /// <param name="_bin" type="TORBETOR.IPDirector.Logic.LogicData.ILogicBin">The Bin to be modified</param>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicMoveBinParams, IEmpty>>
            CreateMoveBinAction(ILogicBin _newParentBin, ILogicBin _bin)
        {
            ILogicMoveBinAction l_Action = null;
            ReturnCodeGeneric<ILogicMoveBinParams> l_RealParams = null;
            ReturnCodeGeneric<ILogicActionCheckBase<ILogicMoveBinParams, IEmpty>> l_RetCode =
                new ReturnCodeGeneric<ILogicActionCheckBase<ILogicMoveBinParams, IEmpty>>(ReturnCode.NOT_OK, null);
            try
            {
                l_Action = LogicFactory.Instance.CreateInstance<ILogicMoveBinAction>("BinManager");
                if (l_Action != null)
                {
                    // The new parent comes first, then the bin being moved. Swapping them still
                    // compiles because both are ILogicBin.
                    l_RealParams = l_Action.CreateParams(_newParentBin, _bin);
                    if ((ReturnCode)l_RealParams == ReturnCode.OK && l_RealParams.ReturnValue != null)
                    {
                        // CheckParams receives the manager so the move can be validated against
                        // the current bin tree before anything is changed.
                        l_RetCode = l_Action.CheckParams(this, l_RealParams.ReturnValue);
                    }
                    else
                    {
                        // The failure code from CreateParams is passed on unchanged so the caller
                        // can tell parameter errors from check errors.
                        l_RetCode.ReturnCode = l_RealParams.ReturnCode;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                if (l_Action != null)
                {
                    LogicFactory.Instance.Destroy(l_Action);
                    l_Action = null;
                }
            }
            return l_RetCode;
        }
        #endregion

        #region method ILogicBinManager.Execute(TORBETOR.IPDirector.Logic.LogicAction.ILogicActionCheckBase<ILogicMoveBinParams, IEmpty> _checkParams)
        /// <summary>
        /// Execute method buildup and execute CommandMoveBin
        /// </summary>
        /// <param name="_checkParams" type="TORBETOR.IPDirector.Logic.LogicAction.ILogicActionCheckBase<ILogicMoveBinParams, IEmpty>">
        /// Object contain all params to must be use by the CommandMoveBin 
        /// The Check method was success completed.
        /// </param>
        /// <returns>Return a ReturnCode Object - OK completed or KO  if method fails and ReturnValue=null</returns>
        public ReturnCodeGeneric<ILogicMoveBinExecute> Execute(ILogicActionCheckBase<ILogicMoveBinParams, IEmpty> _checkParams)
        {
            ILogicMoveBinAction l_Action = null;
            ReturnCodeGeneric<ILogicMoveBinExecute> l_RetCode =
                   new ReturnCodeGeneric<ILogicMoveBinExecute>(ReturnCode.NOT_OK, null);
            try
            {
                l_Action = LogicFactory.Instance.CreateInstance<ILogicMoveBinAction>("BinManager");
                // A fresh move action runs the already checked parameters. No new check is made
                // here, so state changed between check and execute is not re-examined in this
                // method.
                l_RetCode = l_Action.Execute(this, _checkParams);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                if (l_Action != null)
                {
                    LogicFactory.Instance.Destroy(l_Action);
                    l_Action = null;
                }
            }
            return l_RetCode;
        }
        #endregion


        //--DELETE BIN LINK TO UNEXISTING USER--
        #region method ILogicBinManager.CreateDeleteUserBinLinkedToUnexistingUserAction()
        /// <summary>
        /// To create a command object to delete user bins linked to unexisting user.
        /// </summary>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicDeleteUserBinLinkedToUnexistingUserCheck>
            CreateDeleteUserBinLinkedToUnexistingUserAction()
        {
            ILogicDeleteUserBinLinkedToUnexistingUserAction l_Action = null;
            ReturnCodeGeneric<ILogicDeleteUserBinLinkedToUnexistingUserParams> l_RealParams = null;
            ReturnCodeGeneric<ILogicDeleteUserBinLinkedToUnexistingUserCheck> l_RetCode =
                new ReturnCodeGeneric<ILogicDeleteUserBinLinkedToUnexistingUserCheck>(ReturnCode.NOT_OK, null);
            try
            {
                l_Action = LogicFactory.Instance.CreateInstance<ILogicDeleteUserBinLinkedToUnexistingUserAction>("ILogicBinManager - CreateDeleteUserBinLinkedToUnexistingUserAction");
                if (l_Action != null)
                {
                    // No arguments are taken. The action itself works out which user bins are left
                    // with no existing user, so the selection depends on data at the time of this
                    // call.
                    l_RealParams = l_Action.CreateParams();
                    if ((ReturnCode)l_RealParams == ReturnCode.OK && l_RealParams.ReturnValue != null)
                    {
                        // The check result is a dedicated check type rather than the generic
                        // check-with-IEmpty form the other operations use. Execute below accepts
                        // exactly that type.
                        l_RetCode = l_Action.CheckParams(this, l_RealParams.ReturnValue);
                    }
                    else
                    {
                        l_RetCode.ReturnCode = l_RealParams.ReturnCode;
                    }
                }
            }
            catch (Exception ex)
            {
                // This pair of methods logs under m_LogType, while the rest of the class uses
                // s_LogType.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (l_Action != null)
                {
                    LogicFactory.Instance.Destroy(l_Action);
                    l_Action = null;
                }
            }
            return l_RetCode;
        }
        #endregion

        #region method ILogicBinManager.Execute(ILogicDeleteUserBinLinkedToUnexistingUserCheck _checkParams)
        /// <summary>
        /// Execute method buildup and execute CommandDeleteUserBinLinkedToUnexistingUser
        /// </summary>
        /// <param name="_checkParams" type="ILogicDeleteUserBinLinkedToUnexistingUserCheck">
        /// Object contain all params to must be use by the CommandDeleteUserBinLinkedToUnexistingUser 
        /// The Check method was success completed.
        /// </param>
        /// <returns>Return a ReturnCode Object - OK completed or KO  if method fails and ReturnValue=null</returns>
        public ReturnCodeGeneric<ILogicDeleteUserBinLinkedToUnexistingUserExecute> Execute(ILogicDeleteUserBinLinkedToUnexistingUserCheck _checkParams)
        {
            ILogicDeleteUserBinLinkedToUnexistingUserAction l_Action = null;
            ReturnCodeGeneric<ILogicDeleteUserBinLinkedToUnexistingUserExecute> l_RetCode = 
                new ReturnCodeGeneric<ILogicDeleteUserBinLinkedToUnexistingUserExecute>(ReturnCode.NOT_OK, null);
            try
            {
                l_Action = LogicFactory.Instance.CreateInstance<ILogicDeleteUserBinLinkedToUnexistingUserAction>("ILogicBinManager - Execute - DeleteUserBinLinkedToUnexistingUser");
                // The deletion runs from the check object alone. Users removed after the check are
                // not picked up until a new check is made.
                l_RetCode = l_Action.Execute(this, _checkParams);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (l_Action != null)
                {
                    LogicFactory.Instance.Destroy(l_Action);
                    l_Action = null;
                }
            }
            return l_RetCode;
        }
        #endregion


        //--RENAME BINS--
        #region method ILogicBinManager.CreateRenameBinAction(ILogicBin _bin)
        /// <summary>
        /// To create a command object to Rename Bin.
        /// </summary>
        /// <param name="_bin" type="TORBETOR.IPDirector.Logic.LogicData.ILogicBin">The Bin to be Renamed</param>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicRenameBinParams, IEmpty>> 
            CreateRenameBinAction(ILogicBin _bin)
        {
            // By default, renaming enforces user rights.
            return CreateRenameBinAction(_bin, false);
        }
        #endregion

        #region method ILogicBinManager.Execute(TORBETOR.IPDirector.Logic.LogicAction.ILogicActionCheckBase<ILogicRenameBinParams, IEmpty> _checkParams)
        /// <summary>
        /// Execute method buildup and execute CommandRenameBin
        /// </summary>
        /// <param name="_checkParams" type="TORBETOR.IPDirector.Logic.LogicAction.ILogicActionCheckBase<ILogicRenameBinParams, IEmpty>">
        /// Object contain all params to must be use by the CommandRenameBin 
        /// The Check method was success completed.
        /// </param>
        /// <returns>Return a ReturnCode Object - OK completed or KO  if method fails and ReturnValue=null</returns>
        public ReturnCodeGeneric<ILogicRenameBinExecute> Execute(ILogicActionCheckBase<ILogicRenameBinParams, IEmpty> _checkParams)
        {
            ILogicRenameBinAction l_Action = null;
            ReturnCodeGeneric<ILogicRenameBinExecute> l_RetCode = 
                   new ReturnCodeGeneric<ILogicRenameBinExecute>(ReturnCode.NOT_OK, null);
            try
            {
                l_Action = LogicFactory.Instance.CreateInstance<ILogicRenameBinAction>("BinMaanger");
                l_RetCode = l_Action.Execute(this, _checkParams);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                if (l_Action != null)
                {
                    LogicFactory.Instance.Destroy(l_Action);
                    l_Action = null;
                }
            }
            return l_RetCode;
        }
        #endregion

        #region method ILogicBinManager.CreateRenameBinAction(ILogicBin _bin, bool _ignoreUserRights)
        /// <summary>
        /// To create a command object to Rename Bin.
        /// </summary>
        /// <param name="_bin" type="ILogicBin">The Bin to be Renamed</param>
        /// <param name="_ignoreUserRights" type="System.Boolean">Ignore user rights</param>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicRenameBinParams, IEmpty>>
            CreateRenameBinAction(ILogicBin _bin, bool _ignoreUserRights)
        {
            ILogicRenameBinAction l_Action = null;
            ReturnCodeGeneric<ILogicRenameBinParams> l_RealParams = null;
            ReturnCodeGeneric<ILogicActionCheckBase<ILogicRenameBinParams, IEmpty>> l_RetCode =
                new ReturnCodeGeneric<ILogicActionCheckBase<ILogicRenameBinParams, IEmpty>>(ReturnCode.NOT_OK, null);
            try
            {
                l_Action = LogicFactory.Instance.CreateInstance<ILogicRenameBinAction>("BinManager");
                if (l_Action != null)
                {
                    // Only the bin and the rights flag are given. The new name is not an argument
                    // here, so it must already be on the bin or be set through the returned
                    // parameters.
                    l_RealParams = l_Action.CreateParams(_bin, _ignoreUserRights);
                    if ((ReturnCode)l_RealParams == ReturnCode.OK && l_RealParams.ReturnValue != null)
                    {
                        l_RetCode = l_Action.CheckParams(this, l_RealParams.ReturnValue);
                    }
                    else
                    {
                        l_RetCode.ReturnCode = l_RealParams.ReturnCode;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                if (l_Action != null)
                {
                    LogicFactory.Instance.Destroy(l_Action);
                    l_Action = null;
                }
            }
            return l_RetCode;

        }
        #endregion

        //--DELETE BINS--
        #region method ILogicBinManager.CreateDeleteBinAction(ILogicBin _bin)
        /// <summary>
        /// To create a command object to delete empty bin and fire event.
        /// </summary>
        /// <param name="_bin" type="TORBETOR.IPDirector.Logic.LogicData.ILogicBin">Bin To delete</param>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty>>
            CreateDeleteBinAction(ILogicBin _bin)
        {
            // By default, deleting fires the event. Use the overload with false to delete without
            // notifying listeners.
            return CreateDeleteBinAction(_bin, true);
        }
        #endregion

        #region method ILogicBinManager.CreateDeleteBinAction(ILogicBin _bin, bool _fireEvent)
        /// <summary>
        /// To create a command object to delete empty bin.
        /// </summary>
        /// <param name="_bin" type="TORBETOR.IPDirector.Logic.LogicData.ILogicBin">Bin To delete</param>
        /// <param name="_fireEvent" type="System.Boolean">Flag param to fire event</param>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty>>
            CreateDeleteBinAction(ILogicBin _bin, bool _fireEvent)
        {
            ILogicDeleteBinAction l_Action = null;
            ReturnCodeGeneric<ILogicDeleteBinParams> l_RealParams = null;
            ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty>> l_RetCode =
                new ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty>>(ReturnCode.NOT_OK, null);
            try
            {
                l_Action = LogicFactory.Instance.CreateInstance<ILogicDeleteBinAction>("BinManager");
                if (l_Action != null)
                {
                    // The flag is stored in the parameter object, so it must be decided at check
                    // time. Execute cannot change it.
                    l_RealParams = l_Action.CreateParams(_bin, _fireEvent);
                    if ((ReturnCode)l_RealParams == ReturnCode.OK && l_RealParams.ReturnValue != null)
                    {
                        // The summary describes this as deleting an empty bin. Any rule about the
                        // bin's contents is enforced in the action's CheckParams, not in this
                        // method.
                        l_RetCode = l_Action.CheckParams(this, l_RealParams.ReturnValue);
                    }
                    else
                    {
                        l_RetCode.ReturnCode = l_RealParams.ReturnCode;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                if (l_Action != null)
                {
                    LogicFactory.Instance.Destroy(l_Action);
                    l_Action = null;
                }
            }
            return l_RetCode;
        }
        #endregion

        #region method ILogicBinManager.Execute(TORBETOR.IPDirector.Logic.LogicAction.ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty> _checkParams)
        /// <summary>
        /// Execute method buildup and execute CommandDeleteBin
        /// </summary>
        /// <param name="_checkParams" type="TORBETOR.IPDirector.Logic.LogicAction.ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty>">
        /// Object contain all params to must be use by the CommandDeleteBin 
        /// The Check method was success completed.
        /// </param>
        /// <returns>Return a ReturnCode Object - OK completed or KO  if method fails and ReturnValue=null</returns>
        public ReturnCodeGeneric<ILogicDeleteBinExecute> Execute(ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty> _checkParams)
        {
            ILogicDeleteBinAction l_Action = null;
            ReturnCodeGeneric<ILogicDeleteBinExecute> l_RetCode =
                   new ReturnCodeGeneric<ILogicDeleteBinExecute>(ReturnCode.NOT_OK, null);
            try
            {
                l_Action = LogicFactory.Instance.CreateInstance<ILogicDeleteBinAction>("BinMaanger");
                l_RetCode = l_Action.Execute(this, _checkParams);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                if (l_Action != null)
                {
                    LogicFactory.Instance.Destroy(l_Action);
                    l_Action = null;
                }
            }
            return l_RetCode;
        }
        #endregion


        //--DELETE BINS AND CLIPS--
        #region method ILogicBinManager.CreateDeleteBinAndClipsAction(ILogicBin _bin)
        /// <summary>
        /// To create a command object to delete bins and it clips asociate 
        /// </summary>
        /// <param name="_bin" type="TORBETOR.IPDirector.Logic.LogicData.ILogicBin">Bin To delete</param>
        /// <returns>Return a ReturnCode Object - OK completed or KO if fails</returns>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams>>
            CreateDeleteBinAndClipsAction(ILogicBin _bin)
        {
            // Unlike the other operations, this check object has a second type argument for query
            // parameters instead of IEmpty, so the check can carry data gathered about the clips
            // to be deleted.
            ILogicDeleteBinAndClipsAction l_Action = null;
            ReturnCodeGeneric<ILogicDeleteBinAndClipsParams> l_RealParams = null;
            ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams>> l_RetCode =
                new ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams>>(ReturnCode.NOT_OK, null);
            try
            {
                l_Action = LogicFactory.Instance.CreateInstance<ILogicDeleteBinAndClipsAction>("ILogicBinManager - CreateDeleteBinAndClipsAction");
                if (l_Action != null)
                {
                    // Only the bin is given. The clips to delete are determined by the action from
                    // that bin.
                    l_RealParams = l_Action.CreateParams(_bin);
                    if ((ReturnCode)l_RealParams == ReturnCode.OK && l_RealParams.ReturnValue != null)
                    {
                        l_RetCode = l_Action.CheckParams(this, l_RealParams.ReturnValue);
                    }
                    else
                    {
                        l_RetCode.ReturnCode = l_RealParams.ReturnCode;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                if (l_Action != null)
                {
                    LogicFactory.Instance.Destroy(l_Action);
                    l_Action = null;
                }
            }
            return l_RetCode;
        }
        #endregion

        #region method ILogicBinManager.Execute(TORBETOR.IPDirector.Logic.LogicAction.ILogicActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams> _checkParams)
        /// <summary>
        /// Execute method buildup and execute CommandDeleteBinAndClips
        /// </summary>
        /// <param name="_checkParams" type="TORBETOR.IPDirector.Logic.LogicAction.ILogicActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams>">
        /// Object contain all params to must be use by the CommandDeleteBinAndClips 
        /// The Check method was success completed.
        /// </param>
        /// <returns>Return a ReturnCode Object - OK completed or KO  if method fails and ReturnValue=null</returns>
        public ReturnCodeGeneric<ILogicDeleteBinAndClipsExecute> Execute(ILogicActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams> _checkParams)
        {
            ILogicDeleteBinAndClipsAction l_Action = null;
            ReturnCodeGeneric<ILogicDeleteBinAndClipsExecute> l_RetCode =
                   new ReturnCodeGeneric<ILogicDeleteBinAndClipsExecute>(ReturnCode.NOT_OK, null);
            try
            {
                l_Action = LogicFactory.Instance.CreateInstance<ILogicDeleteBinAndClipsAction>("ILogicBinManager - Execute - DeleteBinAndClips");
                // Bins and clips are deleted as one execute call using what the check gathered.
                // Clips added to the bin after the check are outside what this result reports.
                l_RetCode = l_Action.Execute(this, _checkParams);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                if (l_Action != null)
                {
                    LogicFactory.Instance.Destroy(l_Action);
                    l_Action = null;
                }
            }
            // The result carries NOT_OK and a null value on any failure, including a factory that
            // returned no action.
            return l_RetCode;
        }
        #endregion
    }
}
