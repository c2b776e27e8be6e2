/*
 * Implements bin actions on top of ActionBase: parameters for deleting, and moving, creating and
 * renaming bins. A caller fills a params object through CreateParams. Execute receives a checked
 * wrapper whose Params holds those values, changes the manager's bin tree and the database,
 * notifies clients, and returns an execute object holding the checked params. Move and create also
 * reapply group publishing so that bins keep the intended visibility. Creation validates the
 * parent type and remaps types under user parents. It then inserts into the nested-set tree,
 * optionally inside a caller's transaction, reloads the record, saves an ownership row and
 * broadcasts the new bin. Exceptions are logged, and in Execute they also make the result NOT_OK.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /// <summary>
    /// Parameters for deleting a bin. The constructor starts with no bin, with FireEvent on and
    /// with DontDeleteClipsForUserBins off.
    /// </summary>
    internal class DeleteBinParams : ActionParamsBase, ILogicDeleteBinParams
    {
        public DeleteBinParams()
        {
            Bin = null;
            FireEvent = true;
            DontDeleteClipsForUserBins = false;
        }

        #region ILogicDeleteBinParams Members

        /// <summary>
        ///     Gets or sets the Bin to delete
        ///     Only the ID of the bin must be valid
        /// </summary>
        public LogicData.ILogicBin Bin { get; set; }

        /// <summary>
        ///     Gets /sets if event should be fired when bin has been deleted.
        ///     Used in delete bin after sharing has been canceled or moving a shared clip
        /// </summary>
        public bool FireEvent { get; set; }

        /// <summary>
        ///     Gets/sets if user bins/user pending bins must be deleted. 
        ///     Used for "Confirmation Bins"
        /// </summary>
        public bool DontDeleteClipsForUserBins { get; set; }
        
        #endregion
    }


    /// <summary>
    /// Execute result for a bin deletion; it carries only the checked params handed to the base
    /// class.
    /// </summary>
    internal class DeleteBinExecute : ActionExecuteBase<ILogicDeleteBinParams, ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty>, IEmpty>, ILogicDeleteBinExecute
    {
        public DeleteBinExecute(ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty> _checkParams)
            : base(_checkParams)
        {
        }
    }

    /// <summary>
    /// Moves a bin under a new parent in the manager's bin tree, then notifies clients and
    /// reapplies the bin's visibility-group publishing.
    /// </summary>
    internal class MoveBinAction : ActionBase<ILogicMoveBinParams, ILogicActionCheckBase<ILogicMoveBinParams, IEmpty>, ILogicMoveBinExecute, IEmpty, ILogicPrivateBinManager>, ILogicMoveBinAction
    {
        /// <summary>
        /// Category tag passed to the log with every message and exception raised by this action.
        /// </summary>
        protected string m_LogType = "MoveBinAction";

        #region ILogicMoveBinAction Members

        /// <summary>
        ///     Creates the params.
        /// </summary>
        /// <param name="_newParentBin">Parent bin.</param>
        /// <param name="_bin">Bin to Move</param>
        /// <returns></returns>
        public ReturnCodeGeneric<ILogicMoveBinParams> CreateParams(LogicData.ILogicBin _newParentBin, LogicData.ILogicBin _bin)
        {
            // The code becomes OK only after both bins are stored in the params object. A null
            // ReturnValue or an exception leaves the code that CreateReturnParams set.
            ReturnCodeGeneric<ILogicMoveBinParams> result = CreateReturnParams("MoveBinAction");

            try
            {
                if (result.ReturnValue != null)
                {
                    result.ReturnValue.NewParentBin = _newParentBin;
                    result.ReturnValue.Bin = _bin;

                    result.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception _e)
            {
                // Exceptions here are only logged; unlike Execute, the return code is not forced
                // to NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return result;
        }

        /// <summary>
        /// Both bins must cast to ILogicInternalBin to expose their IDs. If either cast fails or
        /// the tree refuses the move, nothing is broadcast, no ReturnValue is set and the code
        /// stays as CreateReturnExecute left it.
        /// </summary>
        public override ReturnCodeGeneric<ILogicMoveBinExecute> Execute(ILogicPrivateBinManager _manager, ILogicActionCheckBase<ILogicMoveBinParams, IEmpty> _checkParams)
        {
            ReturnCodeGeneric<ILogicMoveBinExecute> result = CreateReturnExecute("MoveBinAction", _checkParams);

            try
            {
                LogicData.ILogicInternalBin fromBin = _checkParams.Params.Bin as LogicData.ILogicInternalBin;
                LogicData.ILogicInternalBin toBin = _checkParams.Params.NewParentBin as LogicData.ILogicInternalBin;

                // The && chain short-circuits, so Move runs only when both casts succeeded. The
                // broadcast and the republish follow only a successful tree move.
                if (fromBin != null && toBin != null && _manager.BinTree.Move(fromBin.ID.Value, toBin.ID.Value))
                {
                    LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify.BroadCastBinMoved(fromBin.ID.Value, toBin.ID.Value);

                    // Fetches the groups the moved bin is visible to, so that their publishing can
                    // be applied again after the bin changed position.
                    ReturnCodeGeneric<System.Collections.Generic.List<LogicData.ILogicUser>> groups = LogicStatic.Instance.UserManagerStatic.GetGroupOfVisibilityForElements(LogicUserManager.LogicElements.BIN, fromBin.ID);

                    // The ReturnCodeGeneric is tested directly as a condition. When it is false no
                    // publishing is reapplied, but the move still ends OK.
                    if (groups)
                    {
                        // Example: groups with IDs 3 and 5 for bin 40 lead to ApplyPublish(BIN,
                        // [3, 5], [40]). The code ApplyPublish returns does not affect the result.
                        System.Collections.Generic.List<int> groupIDs = new System.Collections.Generic.List<int>();
                        System.Collections.Generic.List<int> elementIDs = new System.Collections.Generic.List<int>();

                        foreach (LogicData.ILogicUser user in groups.ReturnValue)
                        {
                            groupIDs.Add(user.ID);
                        }

                        elementIDs.Add(fromBin.ID);

                        LogicStatic.Instance.UserManagerStatic.ApplyPublish(LogicUserManager.LogicElements.BIN, groupIDs.ToArray(), elementIDs.ToArray());
                    }

                    result.ReturnValue = FactoryPrivate.Instance.CreateILogicMoveBinExecute(_checkParams);

                    result.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception _e)
            {
                result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return result;
        }
        #endregion
    }

    /// <summary>
    /// Parameters for MoveBinAction; both bins start null and are filled by CreateParams.
    /// </summary>
    internal class MoveBinParams : ActionParamsBase, ILogicMoveBinParams
    {
        public MoveBinParams()
        {
            NewParentBin = null;
            Bin = null;
        }

        #region ILogicMoveBinParams Members

        /// <summary>
        ///     Gets or sets the new parent Bin.
        ///     Only the ID of the parent bin must be valid
        /// </summary>
        public LogicData.ILogicBin NewParentBin { get; set; }

        /// <summary>
        ///     Gets or sets the Bin to move
        ///     Only the ID of the bin must be valid
        /// </summary>
        public LogicData.ILogicBin Bin { get; set; }

        #endregion
    }
    /// <summary>
    /// Execute result for a move; it holds only the checked params.
    /// </summary>
    internal class MoveBinExecute : ActionExecuteBase<ILogicMoveBinParams, ILogicActionCheckBase<ILogicMoveBinParams, IEmpty>, IEmpty>, ILogicMoveBinExecute
    {
        public MoveBinExecute(ILogicActionCheckBase<ILogicMoveBinParams, IEmpty> _checkParams)
            : base(_checkParams)
        {
        }
    }

    /// <summary>
    /// Creates a bin under a parent bin in the database tree, and optionally in memory. It then
    /// gives the bin an ownership row, copies the parent's published groups to it and broadcasts
    /// the creation.
    /// </summary>
    internal class NewBinAction : ActionBase<ILogicNewBinParams, ILogicActionCheckBase<ILogicNewBinParams, IEmpty>, ILogicNewBinExecute, IEmpty, ILogicPrivateBinManager>, ILogicNewBinAction
    {
        protected string m_LogType = "NewBinAction";

        #region ILogicNewBinAction Members

        /// <summary>
        ///     Creates the params.
        /// </summary>
        /// <param name="_parent">Parent.</param>
        /// <param name="_name">Name.</param>
        /// <param name="_desc">Desc.</param>
        /// <param name="_type">Type.</param>
        /// <param name="_ignoreUserRights">if set to <c>true</c> [_ignore user rights].</param>
        /// <param name="_binGuid">The _bin guid.</param>
        /// <param name="_insertInMemory">if set to <c>true</c> [_insert in memory].</param>
        /// <param name="_transation">The _transation.</param>
        /// <returns></returns>
        public ReturnCodeGeneric<ILogicNewBinParams> CreateParams(LogicData.ILogicBin _parent, string _name, string _desc, CIPRemoteConstants.BinType _type, bool _ignoreUserRights, System.Guid _binGuid, bool _insertInMemory, DataAccess.DADataObject.IDADBTransaction _transation)
        {
            // This overload passes ForceSystemDirectory as false, so a POOL_DIRECTORY parent
            // accepts only BIN or BIN_DIRECTORY children.
            return CreateParams(_parent, _name, _desc, _type, _ignoreUserRights,_binGuid,_insertInMemory, false, _transation);
        }

        /// <summary>
        ///     Creates the params.
        /// </summary>
        /// <param name="_parent">Parent.</param>
        /// <param name="_name">Name.</param>
        /// <param name="_desc">Desc.</param>
        /// <param name="_type">Type.</param>
        /// <param name="_ignoreUserRights">if set to <c>true</c> [_ignore user rights].</param>
        /// <param name="_binGuid">The _bin guid.</param>
        /// <param name="_insertInMemory">if set to <c>true</c> [_insert in memory].</param>
        /// <param name="_forceSystemDirectory"></param>
        /// <param name="_transation">The _transation.</param>
        /// <returns></returns>
        public ReturnCodeGeneric<ILogicNewBinParams> CreateParams(LogicData.ILogicBin _parent, string _name, string _desc, CIPRemoteConstants.BinType _type, bool _ignoreUserRights, System.Guid _binGuid, bool _insertInMemory, bool _forceSystemDirectory, DataAccess.DADataObject.IDADBTransaction _transation)
        {
            ReturnCodeGeneric<ILogicNewBinParams> result = CreateReturnParams("NewBinAction");

            try
            {
                if (result.ReturnValue != null)
                {
                    // Values are copied as given. Trimming the name, generating a GUID for
                    // Guid.Empty and remapping the type all happen later in Execute.
                    result.ReturnValue.Parent = _parent;
                    result.ReturnValue.Name = _name;
                    result.ReturnValue.Desc = _desc;
                    result.ReturnValue.Type = _type;
                    result.ReturnValue.IgnoreUserRights = _ignoreUserRights;
                    result.ReturnValue.BinGuid = _binGuid;
                    result.ReturnValue.InsertInMemory = _insertInMemory;
                    result.ReturnValue.ForceSystemDirectory = _forceSystemDirectory;

                    //For clipFilterBin or systemBin, to avoid recursive call
                    ILogicNewBinParamsPrivate tmpCheckParams = result.ReturnValue as ILogicNewBinParamsPrivate;
                    // The transaction is stored only when the params object implements the private
                    // interface; Execute reads it back through that interface.
                    if (tmpCheckParams != null)
                        tmpCheckParams.DBTransation = _transation;

                    result.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return result;
        }

        /// <summary>
        /// Validation is left to the base class.
        /// </summary>
        public override ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> CheckParams(ILogicPrivateBinManager _manager, ILogicNewBinParams _ILogicActionParamsBase)
        {
            CreateReturnCheck("Action", _ILogicActionParamsBase);

            return base.CheckParams(_manager, _ILogicActionParamsBase);
        }
        #endregion
        /// <summary>
        /// Resolves the parent ID and parent record, rejects unsuitable parents, builds and inserts
        /// the record, and reloads it. OK is set only once the ownership row, and any publishing,
        /// succeeded, or directly when no ownership row is needed.
        /// </summary>
        public override ReturnCodeGeneric<ILogicNewBinExecute> Execute(ILogicPrivateBinManager _manager, ILogicActionCheckBase<ILogicNewBinParams, IEmpty> _checkParams)
        {
            ReturnCodeGeneric<ILogicNewBinExecute> result = CreateReturnExecute("NewBinAction - Execute", _checkParams);

            System.Guid guid;

            // bin parent of the new one
            DataAccess.DADataObject.IDABin dbParentBin = null;
            DataAccess.DADataObject.IDABin dbBin = null;

            string name = string.Empty;

            ILogicPrivateBinManager privateBinManager;

            ILogicNewBinParams parameters;

            int iDParentBin = 0;

            try
            {
                privateBinManager = _manager;

                parameters = _checkParams.Params;

                // A null Parent leaves iDParentBin at 0, and that ID is then looked up like any
                // other.
                if (parameters.Parent != null)
                {
                    iDParentBin = ((LogicData.ILogicInternalBin)(parameters.Parent as LogicData.ILogicInternalBin)).ID;
                }

                if (parameters.Name != null)
                {
                    // A null name becomes the empty string; otherwise surrounding whitespace is
                    // removed, so "  News " is stored as "News". The success log below prints the
                    // untrimmed parameters.Name.
                    name = parameters.Name.Trim();
                }

                guid = parameters.BinGuid;

                    dbParentBin = ((ILogicInternalBinManager)(privateBinManager)).GetBin(iDParentBin);

                // When the manager does not know the parent and ForceSystemDirectory is set, the
                // parent's own converted database record is used instead.
                if (dbParentBin == null && parameters.ForceSystemDirectory)
                    dbParentBin = ((LogicData.IConvertible<DataAccess.DADataObject.IDABin>)(parameters.Parent as LogicData.ILogicInternalBin)).To();

                // Rejected when the parent is missing, or is a BIN, USER_CLIP_BIN or TRASHCAN. It
                // is also rejected when a POOL_DIRECTORY parent gets a child other than BIN or
                // BIN_DIRECTORY without ForceSystemDirectory. Example: a TRASHCAN under a
                // POOL_DIRECTORY is rejected unless forced. Rejection only logs; no ReturnValue is
                // set and the code stays as CreateReturnExecute left it.
                if (dbParentBin == null || dbParentBin.Type.Value == CIPRemoteConstants.BinType.BIN ||
                    dbParentBin.Type.Value == CIPRemoteConstants.BinType.USER_CLIP_BIN ||
                    dbParentBin.Type.Value == CIPRemoteConstants.BinType.TRASHCAN ||
                    (dbParentBin.Type.Value == CIPRemoteConstants.BinType.POOL_DIRECTORY && parameters.Type != CIPRemoteConstants.BinType.BIN && parameters.Type != CIPRemoteConstants.BinType.BIN_DIRECTORY && !parameters.ForceSystemDirectory))
                {
                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, "########## ParentBin not found or is not a bin directory: " + iDParentBin);
                }
                else
                {
                    // newBinType starts as the requested type. Under a USER_DIRECTORY or USER
                    // parent, BIN becomes USER_CLIP_BIN and BIN_DIRECTORY becomes USER, and other
                    // types are kept. The later ownership and pool checks use this remapped value.
                    CIPRemoteConstants.BinType newBinType = parameters.Type;

                    dbBin = DataAccess.DAFactory.Instance.CreateIDABin("NewBin");

                    //IT:10004
                    if (dbParentBin.Type.Value == CIPRemoteConstants.BinType.USER_DIRECTORY || dbParentBin.Type.Value == CIPRemoteConstants.BinType.USER)
                    {
                        if (newBinType == CIPRemoteConstants.BinType.BIN)
                        {
                            newBinType = CIPRemoteConstants.BinType.USER_CLIP_BIN;
                        }
                        else if (newBinType == CIPRemoteConstants.BinType.BIN_DIRECTORY)
                        {
                            newBinType = CIPRemoteConstants.BinType.USER;
                        }
                    }

                    dbBin.Type.Value = newBinType;

                    dbBin.Name.Value = name;
                    dbBin.Description.Value = parameters.Desc;

                    // A GUID supplied by the caller is kept; Guid.Empty, the default, causes a
                    // fresh GUID to be generated.
                    if (guid == System.Guid.Empty)
                        guid = System.Guid.NewGuid();

                    dbBin.Guid.Value = guid;
                    // The date comes from the manager's GetBinRulesRelevantDateTime rather than
                    // from the clock directly.
                    dbBin.Date.Value = privateBinManager.GetBinRulesRelevantDateTime();


                    bool inserted;

                    // recursive call
                    ILogicNewBinParamsPrivate lCheckParams = parameters as ILogicNewBinParamsPrivate;
                    // With a null transaction, the insert, reload and ownership save run without
                    // one; otherwise each of those steps runs inside it.
                    DataAccess.DADataObject.IDADBTransaction transation = lCheckParams.DBTransation;

                    // Insert places dbBin as a child of iDParentBin in the nested-set tree; the
                    // creation is broadcast only when it reports success.
                    if (transation == null)
                        inserted = ((DataAccess.DADataObject.IDANestedSetTree<DataAccess.DADataObject.IDABin>)(privateBinManager).BinTree).Insert(dbBin, iDParentBin);
                    else
                        inserted = ((DataAccess.DADataObject.IDANestedSetTree<DataAccess.DADataObject.IDABin>)(privateBinManager).BinTree).Insert(dbBin, iDParentBin, transation);

                    if (inserted)
                    {
                        // Adds the bin to the tree in memory as well. The flag defaults to false,
                        // so normally only the database insert happens.
                        if (parameters.InsertInMemory)
                        {
                            ((DataAccess.DADataObject.IDANestedSetTree<DataAccess.DADataObject.IDABin>)(privateBinManager).BinTree).InsertInMemory(dbBin, iDParentBin);
                        }

                        ReturnCode loadFromDB;
                        // Reloads the inserted record before wrapping it. If the reload fails, no
                        // ReturnValue is set, but the creation is still broadcast below.
                        if (transation == null)
                            loadFromDB = dbBin.LoadFromDB();
                        else
                            loadFromDB = dbBin.LoadFromDB(transation, false);

                        if (loadFromDB == ReturnCode.OK)
                        {
                            // The execute object receives the created bin, wrapped by
                            // CreateILogicBin from the reloaded record.
                            result.ReturnValue = FactoryPrivate.Instance.CreateILogicNewBinExecute(_checkParams, Logic.LogicFactoryInternal.Instance.CreateILogicBin("ILogicNewBinExecute", dbBin));

                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "########## NewBin ID : " + dbBin.ID.Value + " - Name : " + parameters.Name + "#####");
                            privateBinManager.LogTableBin();

                            // An ownership row is written only for bins that are not
                            // POOL_DIRECTORY and only when a user is set (UserID not -1);
                            // otherwise the else branch sets OK without a row.
                            if (newBinType != CIPRemoteConstants.BinType.POOL_DIRECTORY && privateBinManager.UserManager.DAUserManager.UserID != -1)
                            {
                                DataAccess.DADataObject.IDABinAccess binAccess = DataAccess.DAFactory.Instance.CreateIDABinAccess("BinManager:NewBin");

                                binAccess.UserID.Value = privateBinManager.UserManager.DAUserManager.UserID;

                                // The owner defaults to the current user. For USER_CLIP_BIN or
                                // USER bins under a parent that is not a pool, the parent's owner
                                // is used when that owner is positive. Example: user 7 creates a
                                // BIN under a USER_DIRECTORY owned by 12, so the type becomes
                                // USER_CLIP_BIN and the row gets user 12. An owner of 0 keeps 7.
                                int ownerID;
                                if (dbParentBin.Type.Value != CIPRemoteConstants.BinType.POOL_DIRECTORY)
                                {
                                    if (dbBin.Type.Value == CIPRemoteConstants.BinType.USER_CLIP_BIN || dbBin.Type.Value == CIPRemoteConstants.BinType.USER)
                                    {
                                        ownerID = privateBinManager.GetBinOwner(dbParentBin.ID);

                                        if (ownerID > 0)
                                        {
                                            binAccess.UserID.Value = ownerID;
                                        }
                                    }
                                }
                                binAccess.BinID.Value = dbBin.ID.Value;
                                // The row is saved with IsProprio set, linking the chosen user to
                                // the new bin ID.
                                binAccess.IsProprio.Value = true;

                                ReturnCode iReturnCode;
                                if (transation == null)
                                    iReturnCode = binAccess.SaveIntoDB(false);
                                else
                                    iReturnCode = binAccess.SaveIntoDB(transation, false);

                                // OK is set only when the row is saved. On failure the message is
                                // logged and the result keeps its earlier code, even though the
                                // bin already exists in the tree.
                                if (iReturnCode == ReturnCode.OK)
                                {
                                    result.ReturnCode = ReturnCode.OK;
                                }
                                else
                                {
                                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, "########## ERROR: BinAccess for the Bin named : '" + name + "' has not been saved (binAccess.SaveIntoDB) #####");
                                }

                                if (dbParentBin != null)
                                {
                                    // Reads the groups the parent is published to, so that the new
                                    // bin gets the same visibility.
                                    int[] groupIDs = DataAccess.DAStatic.Instance.UserManager.GetPublishedGroupIDs(DataAccess.DAUserManager.DAElements.BIN, dbParentBin.ID.Value);

                                    if (groupIDs != null && groupIDs.Length > 0)
                                    {
                                        // The new bin inherits the parent's published groups, and
                                        // this call's code replaces the earlier result when the
                                        // ownership row was saved, so a publish failure turns a
                                        // saved bin into a failed result.
                                        ReturnCode publishCode = LogicStatic.Instance.UserManagerStatic.ApplyPublish(LogicUserManager.LogicElements.BIN, groupIDs, new int[] { dbBin.ID });
                                        if (iReturnCode == ReturnCode.OK)
                                            result.ReturnCode = publishCode;
                                    }
                                }
                            }
                            else
                            {
                                // Pool directories, and runs without a user ID, need no ownership
                                // row, so a successful reload alone makes the result OK.
                                result.ReturnCode = ReturnCode.OK;
                            }
                        }

                        // Broadcast after every successful insert, whatever the reload or
                        // ownership outcome, carrying the new ID, the parent ID and the record.
                        LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify.BroadCastBinCreated(dbBin.ID.Value, iDParentBin, dbBin);
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "########## ERROR: NewBin named : '" + name + "' has not been inserted in the BinTree (m_BinTree.Insert failed) ParentID = " + iDParentBin + " #####");
                    }
                }
            }
            catch (Exception _e)
            {
                // Any exception, from a cast or a database call, gives NOT_OK; a bin inserted
                // before the exception stays in place.
                result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return result;
        }
    }

    /// <summary>
    /// Parameters for NewBinAction; they also carry the transaction through
    /// ILogicNewBinParamsPrivate, which Execute reads.
    /// </summary>
    internal class NewBinParams : ActionParamsBase, ILogicNewBinParamsPrivate
    {
        /// <summary>
        /// Init
        /// </summary>
        public NewBinParams()
        {
            // The defaults are a null parent (looked up as ID 0 in Execute), empty texts, type
            // BIN, and Guid.Empty so that Execute generates a GUID. There is no memory insert, no
            // transaction and no forcing.
            Parent = null;
            Name = string.Empty;
            Desc = string.Empty;
            Type = CIPRemoteConstants.BinType.BIN;
            IgnoreUserRights = false;
            BinGuid = System.Guid.Empty;
            InsertInMemory = false;
            DBTransation = null;
            ForceSystemDirectory = false;
        }

        #region ILogicNewBinParams Members

        /// <summary>
        /// Parent of the new bin
        /// Only the bin internal data must be valid (ID)
        /// </summary>
        public LogicData.ILogicBin Parent { get; set; }

        /// <summary>
        /// Name of the new bin
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Description of the new bin
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// Type of the new bin (can be BIN or TRASHCAN)
        /// </summary>
        public CIPRemoteConstants.BinType Type { get; set; }

        /// <summary>
        /// True if the new bin should not be checked with user rights
        /// </summary>
        public bool IgnoreUserRights { get; set; }

        /// <summary>
        ///	   <para>GUID of the new bin.</para>
        	/// <para>You should not use it. It is basically useful to create bins for clips from other systems </para>
		    /// </summary>
        public Guid BinGuid { get; set; }

		/// <summary>
		/// Insert the bin in tree and in memory (this parameter is only used in RecursiveLoad)
		/// </summary>
		public bool InsertInMemory { get; set; }

        /// <summary>
        /// When true, Execute falls back to the parent's own record if the manager lookup fails. It
        /// also lets a POOL_DIRECTORY parent accept any child type.
        /// </summary>
        public bool ForceSystemDirectory { get; set; }

        #endregion

        #region ILogicNewBinParamsPrivate Members

        /// <summary>
        /// Transaction to execute query
        /// </summary>
        public DataAccess.DADataObject.IDADBTransaction DBTransation { get; set; }

        #endregion
    }

    /// <summary>
    /// Execute result of a bin creation; NewBin holds the created bin, or null.
    /// </summary>
    internal class NewBinExecute : ActionExecuteBase<ILogicNewBinParams, ILogicActionCheckBase<ILogicNewBinParams, IEmpty>, IEmpty>, ILogicNewBinExecute
    {
        public LogicData.ILogicBin NewBin { get; private set; }

        public NewBinExecute(ILogicActionCheckBase<ILogicNewBinParams, IEmpty> _checkParams)
            : base(_checkParams)
        {
            NewBin = null;
        }

        /// <summary>
        /// A call passing only the check params binds to the one-argument constructor, because C#
        /// prefers the overload that needs no default arguments.
        /// </summary>
        public NewBinExecute(ILogicActionCheckBase<ILogicNewBinParams, IEmpty> _checkParams, LogicData.ILogicBin _newBin = null)
            : base(_checkParams)
        {
            NewBin = _newBin;
        }
    }
    /// <summary>
    /// Renames a bin and updates its description, with MODIFY_BIN rights checked unless rights are
    /// ignored, then broadcasts the update.
    /// </summary>
    internal class RenameBinAction : ActionBase<ILogicRenameBinParams, ILogicActionCheckBase<ILogicRenameBinParams, IEmpty>, ILogicRenameBinExecute, IEmpty, ILogicPrivateBinManager>, ILogicRenameBinAction
    {
        protected string m_LogType = "RenameBinAction";

        #region ILogicRenameBinAction Members

        /// <summary>
        ///     Creates the params.
        /// </summary>
        /// <param name="_bin">Bin.</param>
        /// <param name="_ignoreUserRights">if set to <c>true</c> [_ignore user rights].</param>
        /// <returns></returns>
        public ReturnCodeGeneric<ILogicRenameBinParams> CreateParams(LogicData.ILogicBin _bin, bool _ignoreUserRights)
        {
            // The code becomes OK only after the values are stored; a null ReturnValue or an
            // exception leaves the code that CreateReturnParams set.
            ReturnCodeGeneric<ILogicRenameBinParams> result = CreateReturnParams("RenameBinAction");

            try
            {
                if (result.ReturnValue != null)
                {
                    result.ReturnValue.Bin = _bin;
                    result.ReturnValue.IgnoreUserRights = _ignoreUserRights;

                    result.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return result;
        }
        #endregion
        /// <summary>
        /// The params bin carries the new values. The stored record is found in the tree by ID and
        /// updated field by field.
        /// </summary>
        public override ReturnCodeGeneric<ILogicRenameBinExecute> Execute(ILogicPrivateBinManager _manager, ILogicActionCheckBase<ILogicRenameBinParams, IEmpty> _checkParams)
        {
            ReturnCodeGeneric<ILogicRenameBinExecute> result = CreateReturnExecute("RenameBinAction", _checkParams);
            try
            {
                // The cast exposes ID, Name and Description. The following condition groups as
                // (bin not null and CanI MODIFY_BIN) or IgnoreUserRights, so ignoring rights skips
                // the permission check entirely.
                LogicData.ILogicInternalBin bin = _checkParams.Params.Bin as LogicData.ILogicInternalBin;

                //IT:10004
                if (bin!=null && _manager.UserManager.CanI(DataAccess.DAUserManager.DABIN.MODIFY_BIN, bin.ID.Value) || _checkParams.Params.IgnoreUserRights)
                {
                    // When the tree has no bin with this ID nothing changes, and the result keeps
                    // its initial code.
                    DataAccess.DADataObject.IDABin dbBin = ((DataAccess.DADataObject.IDANestedSetTree<DataAccess.DADataObject.IDABin>)(_manager).BinTree).Find(bin.ID.Value);

                    if (dbBin != null)
                    {
                        dbBin.ID.Value = bin.ID.Value;

                        // A null name or description keeps the stored value. A name is trimmed, so
                        // " Rushes " becomes "Rushes", while a description is copied as given.
                        if (bin.Name.Value != null)
                            dbBin.Name.Value = bin.Name.Value.Trim();

                        if (bin.Description.Value != null)
                            dbBin.Description.Value = bin.Description.Value;

                        // Clients are notified and OK is returned only after the database update
                        // succeeds.
                        if (dbBin.UpdateInDB() == ReturnCode.OK)
                        {
                            LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify.BroadCastBinUpdated(bin.ID.Value, dbBin);

                            result.ReturnValue = FactoryPrivate.Instance.CreateILogicRenameBinExecute(_checkParams);

                            result.ReturnCode = ReturnCode.OK;
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                // Any exception gives NOT_OK and is logged under this action's tag.
                result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return result;
        }
    }
}
