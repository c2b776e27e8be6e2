using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /// <summary>
    /// Internal bin manager contract: action factories return a check object that is then passed to
    /// the matching Execute overload, so creating and running an action are two separate steps.
    /// </summary>
    internal interface ILogicInternalBinManager
        : ILogicBinManager, ILogicMngtActionBase
    {
        /// <summary>
        /// The PerformBinRules overloads differ only in single or multiple element IDs and whether
        /// a machine ID is given.
        /// </summary>
        void PerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType _type, int[] _elemsID);
        void PerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType _type, int _elemID, uint _machineID);
        void PerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType _type, int _elemID);
        void PerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType _type, int[] _elemsID, uint _machineID);

        void RefreshNestedSetTree();
        /// <summary>
        /// The flag selects asynchronous initialisation of the nested set tree; the overload
        /// without it leaves that choice to the implementation.
        /// </summary>
        void RefreshNestedSetTree(bool _AsyncInit);

        void TreatmentOfDelayedPostProcess();

        /// <summary>
        /// cf. delete in bin from bin rules SLV.
        /// </summary>
        ReturnCodeGeneric<int> DeleteExpiredBinRules();
        /// <summary>
        /// Overload taking the reference date, so expiry can be checked against a date other than
        /// the current one.
        /// </summary>
        ReturnCodeGeneric<int> DeleteExpiredBinRules(DateTime _currentDate);

        /// <summary>
        /// used in player menu for roll group controls
        /// </summary>
        ReturnCodeGeneric<List<ILogicwsPlaylist_V01>> GetPlaylistInBin(Guid _BinID);

        /// <summary>
        /// notably used in Logic/Factory.CreateUserBinStructure (private bin manager of this user)
        /// </summary>
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> CreateNewBinAction(ILogicBin _parentBin,
             String _name, Guid _binGuid);

        /// <summary>
        /// used in PMF20 to create a ShortTerm Bin/clip
        /// </summary>
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> CreateNewBinAction(ILogicBin _parentBin, 
            String _name, bool _ignoreUserRights);

        /// <summary>
        /// used when do a capture with PopUpLive : server capture put directly message status capture into the short term/bin clips
        /// </summary>
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> CreateNewBinAction(ILogicBin _parentBin,
            String _name, CIPRemoteConstants.BinType _type, bool _insertInMemory);
        /// <summary>
        /// Used when to do some export (media decoder..), source transfers (recorder to Server, xfile)
        /// We duplicate local/referenced clips in ST by calling this overload.
        /// This is done to help shortterm cleanup to delete them when it is really necessary.
        /// ----------------
        /// NB. We cant add "bool _insertInMemory" like in CreateNewBinAction with "CIPRemoteConstants.BinType _type", 
        /// because we can have differ use case, which produces an indefinite loop bug.
        /// ----------------
        /// </summary>
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> CreateNewBinAction(ILogicBin _parentBin,
            String _name, bool _ignoreUserRights, CIPRemoteConstants.BinType _type);

        /// <summary>
        /// Overload with a description and no explicit bin type.
        /// </summary>
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> CreateNewBinAction(ILogicBin _parentBin,
            String _name, String _desc, bool _ignoreUserRights);

        /// <summary>
        /// used in LogicClipInfoManager.cs, neno service : get/set/dodo/undo.
        /// </summary>
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>>
            CreateNewBinAction(ILogicBin _parentBin, String _name, String _desc, 
                CIPRemoteConstants.BinType _type, bool _ignoreUserRights);

        /// <summary>
        /// used by Soap IPDirectorClipManager to ltc clips mngt first time.
        /// </summary>
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>>
            CreateNewBinAction(ILogicBin _parentBin, String _name, String _desc, 
                CIPRemoteConstants.BinType _type, bool _ignoreUserRights, Guid _binGuid);

        /// <summary>
        /// Fullest overload: besides type, rights and a given bin guid, it chooses whether the new
        /// bin is also inserted in memory.
        /// </summary>
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>>
            CreateNewBinAction(ILogicBin _parentBin, String _name, String _desc,
                CIPRemoteConstants.BinType _type, bool _ignoreUserRights, Guid _binGuid, bool _insertInMemory);

        /// <summary>
        /// RULES : MUST EXIST
        /// iPD2 does not used it. 
        /// </summary>
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicRenameBinParams, IEmpty>> CreateRenameBinAction(ILogicBin _bin, bool _ignoreUserRights);

        /// <summary>
        /// Insert overloads accept one element or an array, with optional user order and import
        /// asset item ID.
        /// </summary>
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> 
            CreateInsertElemInBinAction(ILogicBin _bin, ILogicBinElem _elem, bool _ignoreUserRights);

        ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>>
            CreateInsertElemInBinAction(ILogicBin _bin, ILogicBinElem[] _elems, bool _ignoreUserRights);

        ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>>
            CreateInsertElemInBinAction(ILogicBin _bin, ILogicBinElem[] _elems, int _userOrder, bool _ignoreUserRights);
        /// <summary>
        /// The last argument carries the asset item ID coming from an XML import.
        /// </summary>
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> CreateInsertElemInBinAction
            (ILogicBin _bin, ILogicBinElem _elem, int _userOrder, bool _ignoreUserRights, Int32 _assetItemIDFromImportXML);

        ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>>
          CreateInsertElemInBinAction(ILogicBin _bin, ILogicBinElem[] _elems, int _userOrder, bool _ignoreUserRights,
                                        Int32 _assetItemIDFromImportXML);

        /// <summary>
        /// Remove counterpart of the insert actions, also carrying the import asset item ID.
        /// </summary>
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>>
          CreateRemoveElemFromBinAction(ILogicBin _bin, ILogicBinElem[] _elems, Int32 _assetItemIDFromImportXML);

        /// <summary>
        /// GetBin looks a bin up either by its guid or by its integer ID.
        /// </summary>
        IDABin GetBin(Guid _BinGuid);
        IDABin GetBin(Int32 _BinID);

        #region Execute methods
            /// <summary>
            /// Each Execute overload takes the check object built by the matching Create action and
            /// returns the execute result wrapped in a return code.
            /// </summary>
            ReturnCodeGeneric<ILogicNewBinExecute>
                Execute(ILogicActionCheckBase<ILogicNewBinParams, IEmpty> _checkParams);

            ReturnCodeGeneric<ILogicMoveBinExecute>
                Execute(ILogicActionCheckBase<ILogicMoveBinParams, IEmpty> _checkParams);

            ReturnCodeGeneric<ILogicRenameBinExecute>
                Execute(ILogicActionCheckBase<ILogicRenameBinParams, IEmpty> _checkParams);

            ReturnCodeGeneric<ILogicDeleteBinExecute>
                Execute(ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty> _checkParams);

            ReturnCodeGeneric<ILogicDeleteBinAndClipsExecute>
                Execute(ILogicActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams> _checkParams);

            ReturnCodeGeneric<ILogicInsertElemInBinExecute>
                Execute(ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty> _checkParams);

            ReturnCodeGeneric<ILogicMoveElemInBinExecute>
              Execute(ILogicActionCheckBase<ILogicMoveElemInBinParams, IEmpty> _checkParams);

            ReturnCodeGeneric<ILogicRemoveElemFromBinExecute>
                Execute(ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty> _checkParams);

            /// <summary>
            /// get/set cliplist mediadecoder
            /// </summary>
            ReturnCodeGeneric<ILogicCreateBinRulesExecute>
                Execute(ILogicActionCheckBase<ILogicCreateBinRulesParams, IEmpty> _checkParams);

            /// <summary>
            /// Update and delete of bin rules follow the same check then execute pattern as
            /// creation.
            /// </summary>
            ReturnCodeGeneric<ILogicUpdateBinRulesExecute>
                Execute(ILogicActionCheckBase<ILogicUpdateBinRulesParams, IEmpty> _checkParams);

            ReturnCodeGeneric<ILogicDeleteBinRulesExecute>
                Execute(ILogicActionCheckBase<ILogicDeleteBinRulesParams, IEmpty> _checkParams);

            /// <summary>
            /// used in iPD3 left treeview bin structure
            /// </summary>
            ReturnCodeGeneric<ILogicApplyBinRulesExecute>
               Execute(ILogicActionCheckBase<ILogicApplyBinRulesParams, IEmpty> _checkParams);

            /// <summary>
            /// Clear a bin children, OPERATION MUST BE DONE CLASSIC WAY BIN TRREAVe + SOFT
            /// DELETE => LogicClearBin.cs :: ProcessWork()
            /// </summary>
            ReturnCodeGeneric<ILogicClearBinExecute> Execute(ILogicClearBinCheck _checkParams);

            /// <summary>
            /// In SCEPTRE2.cs, remove a clip from a bin..
            /// </summary>
            ReturnCodeGeneric<ILogicRemoveElemFromBinsExecute>
                Execute(ILogicRemoveElemFromBinsCheck _checkParams);

            /// <summary>
            /// Handles a bin element that is either deleted or only removed from its bin.
            /// </summary>
            ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemExecute>
                Execute(ILogicDeleteOrRemoveBinElemCheck _checkParams);

            /// <summary>
            /// Just here for unexisting user, cleanup the user bins.
            /// </summary>
            ReturnCodeGeneric<ILogicDeleteUserBinLinkedToUnexistingUserExecute>
                Execute(ILogicDeleteUserBinLinkedToUnexistingUserCheck _checkParams);
        #endregion

        /// <summary>
        /// Notably used in postsave transform.
        /// </summary>
        ReturnCode CreateUserBinStructure();


        /// <summary>
        /// User manager used by this bin manager, exposed for rights checks and user bins.
        /// </summary>
        ILogicUserManagerInternal UserManager { get; }
    }
}
