/*
 * Defines three bin operations, each as an action class with a params holder and an execute-result
 * wrapper: removing elements from every bin that holds them, saving bin rules as an update or a
 * create, and moving elements to a new position inside one bin. For each operation, CreateParams
 * fills a params object obtained from the base class, and Execute takes an ILogicPrivateBinManager
 * plus the check object that wraps those params. Execute then works through the manager, the
 * DAStatic data-access singletons and the client notifier. Every Execute catches exceptions, sets
 * NOT_OK and logs them under the class's m_LogType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicBin;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /*********** REMOVE ELEM FROM BINS ***********/
    internal class RemoveElemFromBinsAction
        : ActionBase<
            ILogicRemoveElemFromBinsParams,
            ILogicRemoveElemFromBinsCheck,
            ILogicRemoveElemFromBinsExecute,
            IEmpty,
            ILogicPrivateBinManager>,
        ILogicRemoveElemFromBinsAction
    {
        /// <summary>
        /// Copies the element type and ID list into the base-provided params object; the code is
        /// set to OK only when that object exists and no exception occurs.
        /// </summary>
        public ReturnCodeGeneric<ILogicRemoveElemFromBinsParams> CreateParams(
            CIPRemoteConstants.BinElemType _type, List<int> _elemIDs)
        {
            var result = CreateReturnParams("RemoveElemFromBinsAction - CreateParams");
            try
            {
                if (result.ReturnValue != null)
                {
                    result.ReturnValue.Type = _type;
                    result.ReturnValue.ElemIDs = _elemIDs;

                    result.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception e)
            {
                // On an exception the error is only logged; this method does not assign a return
                // code itself.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return result;
        }

        /// <summary>
        /// Works in two passes: it first builds a map from each bin to the elements to drop from
        /// it, then issues one removal per bin.
        /// </summary>
        public override ReturnCodeGeneric<ILogicRemoveElemFromBinsExecute> Execute(ILogicPrivateBinManager _manager, ILogicRemoveElemFromBinsCheck _checkParams)
        {
            var result = CreateReturnExecute("RemoveElemFromBinsAction - Execute", _checkParams);
            try
            {
                // Keyed by bin ID; each value holds one ILogicBinElem per requested ID found in
                // that bin.
                Dictionary<int, List<ILogicBinElem>> binsToModify = new Dictionary<int, List<ILogicBinElem>>();
                for (int i = 0; i < _checkParams.Params.ElemIDs.Count; i++)
                {
                    // Looks up every bin that holds this element ID with the requested type; an ID
                    // whose lookup does not return OK is skipped without affecting the result.
                    ReturnCodeGeneric<List<int>> binIDsFromBinElemsAndType = DAStatic.Instance.BinElemStatic.GetBinIDsFromBinElemsAndType(_checkParams.Params.ElemIDs[i], _checkParams.Params.Type);
                    if (binIDsFromBinElemsAndType == ReturnCode.OK)
                    {
                        for (int j = 0; j < binIDsFromBinElemsAndType.ReturnValue.Count; j++)
                        {
                            // Example: ElemIDs [5, 7], where 5 is in bins 1 and 2 and 7 is in bin
                            // 2, gives {1: [5], 2: [5, 7]}. A duplicated ID in ElemIDs adds a
                            // duplicate entry to each of its bins.
                            if (!binsToModify.ContainsKey(binIDsFromBinElemsAndType.ReturnValue[j]))
                            {
                                binsToModify.Add(binIDsFromBinElemsAndType.ReturnValue[j], new List<ILogicBinElem>() { LogicFactoryInternal.Instance.CreateILogicBinElem("RemoveElemFromBins", _checkParams.Params.Type, _checkParams.Params.ElemIDs[i]) });
                            }
                            else
                            {
                                binsToModify[binIDsFromBinElemsAndType.ReturnValue[j]].Add(LogicFactoryInternal.Instance.CreateILogicBinElem("RemoveElemFromBins", _checkParams.Params.Type, _checkParams.Params.ElemIDs[i]));
                            }
                        }
                    }
                }

                foreach (KeyValuePair<int, List<ILogicBinElem>> kp in binsToModify)
                {
                    // A fresh bin object carrying only the ID is enough to tell the manager which
                    // bin to change.
                    var binR = LogicFactory.Instance.CreateILogicBin("RemoveElemFromBins");
                    binR.ID.Value = kp.Key;

                    // Passes -1 as the last argument. The return value of each removal is not
                    // inspected, so one failed bin does not stop the remaining bins.
                    _manager.RemoveElemFromBin(binR, kp.Value.ToArray(), -1);
                }

                // Reached once every bin has been handled, including the case where no bin was
                // found at all.
                result.ReturnCode = ReturnCode.OK;
            }
            catch (Exception e)
            {
                result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return result;
        }

        /// <summary>
        /// Category name for exception logging; as a field initializer it is set before any method
        /// can run.
        /// </summary>
        protected string m_LogType = "RemoveElemFromBinsAction";
    }

    /// <summary>
    /// Defaults to an empty ID list and the ITEM type, so a params object left unfilled makes
    /// Execute loop over nothing.
    /// </summary>
    internal class RemoveElemFromBinsParams :
        ActionParamsBase,
        ILogicRemoveElemFromBinsParams
    {
        public List<int> ElemIDs { get; set; }
        public CIPRemoteConstants.BinElemType Type { get; set; }

        public RemoveElemFromBinsParams()
        {
            ElemIDs = new List<int>();
            Type = CIPRemoteConstants.BinElemType.ITEM;
        }
    }

    /// <summary>
    /// Adds nothing to the base; it only forwards the check object so the result stays linked to
    /// its params.
    /// </summary>
    internal class RemoveElemFromBinsExecute
        : ActionExecuteBase<
            ILogicRemoveElemFromBinsParams,
            ILogicRemoveElemFromBinsCheck,
            IEmpty>,
        ILogicRemoveElemFromBinsExecute
    {
        public RemoveElemFromBinsExecute(ILogicRemoveElemFromBinsCheck _checkParams)
            : base(_checkParams)
        {
        }
    }

    /// <summary>
    /// Wraps the params for the manager's check step and adds no rules of its own.
    /// </summary>
    internal class RemoveElemFromBinsCheck :
        ActionCheckBase<
            ILogicRemoveElemFromBinsParams,
            IEmpty>,
        ILogicRemoveElemFromBinsCheck
    {
        public RemoveElemFromBinsCheck(ILogicRemoveElemFromBinsParams _Params)
            : base(_Params)
        {
        }
    }

    ////// ** UPDATE BIN RULES ** //////
    ///// ** Action ** /////
    internal class UpdateBinRulesAction
        : ActionBase<
            ILogicUpdateBinRulesParams,
            ILogicActionCheckBase<
                ILogicUpdateBinRulesParams,
                IEmpty>,
            ILogicUpdateBinRulesExecute,
            IEmpty,
            ILogicPrivateBinManager>,
        ILogicUpdateBinRulesAction
    {
        public ReturnCodeGeneric<ILogicUpdateBinRulesParams> CreateParams(
            ILogicBinRules _binRules)
        {
            var result = CreateReturnParams("UpdateBinRulesAction");
            try
            {
                if (result.ReturnValue != null)
                {
                    result.ReturnValue.BinRules = _binRules;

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
        /// Saves the rules only when they are set and at least one of IsFilter or IsPostProcess is
        /// not NONE; otherwise no save, result value or broadcast happens here.
        /// </summary>
        public override ReturnCodeGeneric<ILogicUpdateBinRulesExecute> Execute(ILogicPrivateBinManager _manager, ILogicActionCheckBase<ILogicUpdateBinRulesParams, IEmpty> _checkParams)
        {
            var result = CreateReturnExecute("UpdateBinRulesAction - Execute", _checkParams);
            try
            {
                if (_checkParams.Params.BinRules != null)
                {
                    if (_checkParams.Params.BinRules.IsFilter != LogicBinRulesFilter.NONE ||
                    _checkParams.Params.BinRules.IsPostProcess != LogicBinRulesFilter.NONE)
                    {
                        // The manager's SaveData takes the internal rules interface, so the public
                        // rules object is cast down.
                        var binrules = _checkParams.Params.BinRules as ILogicInternalBinRules;

                        // The return code of the save becomes the action's return code, and the
                        // execute result is built after it.
                        result.ReturnCode = _manager.SaveData(binrules);

                        result.ReturnValue = FactoryPrivate.Instance.CreateILogicUpdateBinRulesExecute(_checkParams);

                        // Clients hear about the update only after a successful save, so they
                        // never get a broadcast for rules that were not stored.
                        if (result == ReturnCode.OK)
                        {
                            LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify
                            .BroadCastBinRulesUpdated(binrules.BinID.Value,
                                    binrules.IsFilter.Value, binrules.IsPostProcess.Value,
                                    binrules.ValidityFrom.Value, binrules.ValidityTo.Value);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return result;
        }

        protected string m_LogType = "UpdateBinRulesAction";
    }

    /// <summary>
    /// BinRules starts as null, which makes Execute skip the save until CreateParams fills it.
    /// </summary>
    internal class UpdateBinRulesParams :
        ActionParamsBase,
        ILogicUpdateBinRulesParams
    {
        public ILogicBinRules BinRules { get; set; }

        public UpdateBinRulesParams()
        {
            BinRules = null;
        }
    }

    /// <summary>
    /// Returned by UpdateBinRulesAction.Execute through FactoryPrivate and holds only the check
    /// object it was given.
    /// </summary>
    internal class UpdateBinRulesExecute
        : ActionExecuteBase<
            ILogicUpdateBinRulesParams,
            ILogicActionCheckBase<
                ILogicUpdateBinRulesParams,
                IEmpty>,
            IEmpty>,
        ILogicUpdateBinRulesExecute
    {
        public UpdateBinRulesExecute(ILogicActionCheckBase<ILogicUpdateBinRulesParams, IEmpty> _checkParams)
            : base(_checkParams)
        {
        }
    }

    //*** Create ***//
    //*** Action ***//
    internal class CreateBinRulesAction
        : ActionBase<
            ILogicCreateBinRulesParams,
            ILogicActionCheckBase<
                ILogicCreateBinRulesParams,
                IEmpty>,
            ILogicCreateBinRulesExecute,
            IEmpty,
            ILogicPrivateBinManager>,
        ILogicCreateBinRulesAction
    {
        public ReturnCodeGeneric<ILogicCreateBinRulesParams> CreateParams(
            ILogicBinRules _binRules)
        {
            var result = CreateReturnParams("CreateBinRulesAction");
            try
            {
                if (result.ReturnValue != null)
                {
                    result.ReturnValue.BinRules = _binRules;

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
        /// Follows the same guard as the update action: rules must be set and not both filters
        /// NONE.
        /// </summary>
        public override ReturnCodeGeneric<ILogicCreateBinRulesExecute> Execute(ILogicPrivateBinManager _manager, ILogicActionCheckBase<ILogicCreateBinRulesParams, IEmpty> _checkParams)
        {
            var result = CreateReturnExecute("CreateBinRulesAction", _checkParams);
            try
            {
                if (_checkParams.Params.BinRules != null)
                {
                    if (_checkParams.Params.BinRules.IsFilter != LogicBinRulesFilter.NONE ||
                        _checkParams.Params.BinRules.IsPostProcess != LogicBinRulesFilter.NONE)
                    {
                        var binrules = _checkParams.Params.BinRules as ILogicInternalBinRules;

                        // Unlike the update action, the execute result is built before SaveData
                        // runs, so it exists even when the save fails.
                        result.ReturnValue = FactoryPrivate.Instance.CreateILogicCreateBinRulesExecute(_checkParams);

                        result.ReturnCode = _manager.SaveData(binrules);

                        if (result == ReturnCode.OK)
                        {
                            // Sent only when the save returns OK. IsFilter and IsPostProcess are
                            // passed as they are, while the bin ID and validity dates pass their
                            // .Value.
                            LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify
                                .BroadCastBinRulesCreated(binrules.BinID.Value,
                                        binrules.IsFilter,
                                        binrules.IsPostProcess,
                                        binrules.ValidityFrom.Value,
                                        binrules.ValidityTo.Value);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return result;
        }

        protected string m_LogType = "CreateBinRulesAction";
    }

    /// <summary>
    /// BinRules starts as null, which makes Execute do nothing until CreateParams sets it.
    /// </summary>
    internal class CreateBinRulesParams :
        ActionParamsBase,
        ILogicCreateBinRulesParams
    {
        public ILogicBinRules BinRules { get; set; }

        public CreateBinRulesParams()
        {
            BinRules = null;
        }
    }

    /// <summary>
    /// Result wrapper returned by CreateBinRulesAction.Execute through FactoryPrivate.
    /// </summary>
    internal class CreateBinRulesExecute
        : ActionExecuteBase<
            ILogicCreateBinRulesParams,
            ILogicActionCheckBase<
                ILogicCreateBinRulesParams,
                IEmpty>,
            IEmpty>,
        ILogicCreateBinRulesExecute
    {
        public CreateBinRulesExecute(ILogicActionCheckBase<ILogicCreateBinRulesParams, IEmpty> _checkParams)
            : base(_checkParams)
        {
        }
    }

    //////* * MoveElemInBinparam *** //////
    /// * Action ** ///
    internal class MoveElemInBinAction
        : ActionBase<
            ILogicMoveElemInBinParams,
            ILogicActionCheckBase<
                ILogicMoveElemInBinParams,
                IEmpty>,
            ILogicMoveElemInBinExecute,
            IEmpty,
            ILogicPrivateBinManager >,
        ILogicMoveElemInBinAction
    {
        /// <summary>
        /// NewPosition is stored as given; a negative value is turned into an append position
        /// later, in Execute.
        /// </summary>
        public ReturnCodeGeneric<ILogicMoveElemInBinParams> CreateParams(
            ILogicBin _bin, ILogicBinElem[] _elems, int _newPosition)
        {
            var result = CreateReturnParams("MoveElemInBinAction");
            try
            {
                if (result.ReturnValue != null)
                {
                    result.ReturnValue.Bin = _bin;
                    result.ReturnValue.Elems = _elems;
                    result.ReturnValue.NewPosition = _newPosition;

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
        /// Moves a group of elements to one position in a bin. Any element not yet in the bin is
        /// inserted first, then positions are changed in storage and clients are told about the new
        /// bin state.
        /// </summary>
        public override ReturnCodeGeneric<ILogicMoveElemInBinExecute> Execute(ILogicPrivateBinManager _manager, ILogicActionCheckBase<ILogicMoveElemInBinParams, IEmpty> _checkParams)
        {
            List<int> binElemsInBin = null;
            List<ILogicBinElem> binElemsToInsert = null;
            ILogicInternalBin bin;
            CIPRemoteConstants.BinElemType binElemType;
            List<int> binElemInPlayListIDs = null;

            var result = CreateReturnExecute("MoveElemInBinAction", _checkParams);
            try
            {
                bin = _checkParams.Params.Bin as ILogicInternalBin;
                // Nothing is done unless the bin is the internal kind and at least one element is
                // given; in that case the return code is left as CreateReturnExecute set it.
                if (bin != null && _checkParams.Params.Elems != null && _checkParams.Params.Elems.Length > 0)
                {
                    // The type of the first element is used for every element and for every
                    // position call below, so all elements are expected to share one type.
                    binElemType = _checkParams.Params.Elems[0].BinElemType;
                    // Returns the IDs of the elements of that type already in the bin, which is
                    // used to find which moved elements are new to it.
                    binElemsInBin = _manager.GetElement(bin.ID.Value, binElemType);
                    binElemsToInsert = new List<ILogicBinElem>();
                    binElemInPlayListIDs = new List<int>();
                    // Every ID is collected in caller order for the move, while only IDs missing
                    // from the bin are queued for insertion.
                    foreach (ILogicBinElem binElem in _checkParams.Params.Elems)
                    {
                        binElemInPlayListIDs.Add(binElem.ID.Value);
                        if (!binElemsInBin.Contains(binElem.ID.Value))
                        {
                            binElemsToInsert.Add(binElem);
                        }
                    }

                    if (binElemsToInsert != null && binElemsToInsert.Count > 0)
                    {
                        ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>>
                       resultBinElemsToInsert = _manager.CreateInsertElemInBinAction(bin, binElemsToInsert.ToArray());
                        // The insert goes through the manager's own action path. If creating that
                        // action fails, or its execution result is not checked, the move still
                        // continues.
                        if (resultBinElemsToInsert == ReturnCode.OK)
                        {
                            _manager.Execute(resultBinElemsToInsert.ReturnValue);
                        }
                    }

                    // A negative position means append: if the last position of this type is 4,
                    // the elements go to 5. The computed value is written back into the params.
                    if (_checkParams.Params.NewPosition < 0)
                    {
                        _checkParams.Params.NewPosition = _manager.GetLastPosition(bin.ID.Value, binElemType) + 1;
                    }
                    // Called with the target position and the number of moved elements before
                    // MoveBinElems places the IDs at that position. ReordonneAll runs last, for
                    // the same bin and type.
                    _manager.DecalPosition(bin.ID.Value, binElemType, _checkParams.Params.NewPosition, _checkParams.Params.Elems.Length);
                    DAStatic.Instance.BinElemStatic.MoveBinElems(bin.ID.Value, binElemInPlayListIDs.ToArray(), _checkParams.Params.NewPosition, binElemType);
                    DAStatic.Instance.BinStatic.ReordonneAll(bin.ID.Value, binElemType);

                    // Sends the bin as re-read from the manager after all changes, so clients
                    // receive the stored order.
                    LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify.BroadCastBinUpdated(bin.ID.Value, _manager.GetBin(bin.ID.Value));
                    result.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception e)
            {
                // A failure partway through leaves any earlier inserts or position changes in
                // place; only the return code and log show the error.
                result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return result;
        }

        protected string m_LogType = "MoveElemInBinAction";
    }

    internal class MoveElemInBinParams :
        ActionParamsBase,
        ILogicMoveElemInBinParams
    {
        public ILogicBin Bin { get; set; }
        public ILogicBinElem[] Elems { get; set; }
        public int NewPosition { get; set; }

        /// <summary>
        /// With these defaults Bin is null, so Execute changes nothing until CreateParams supplies
        /// a bin and elements.
        /// </summary>
        public MoveElemInBinParams()
        {
            Bin = null;
            Elems = new ILogicBinElem[0];
            NewPosition = 0;
        }
    }

    /// <summary>
    /// Result wrapper for the move action that keeps the check object it was given.
    /// </summary>
    internal class MoveElemInBinExecute
        : ActionExecuteBase<
            ILogicMoveElemInBinParams,
            ILogicActionCheckBase<
                ILogicMoveElemInBinParams,
                IEmpty>,
            IEmpty>,
        ILogicMoveElemInBinExecute
    {
        public MoveElemInBinExecute(ILogicActionCheckBase<ILogicMoveElemInBinParams, IEmpty> _checkParams)
            : base(_checkParams)
        {
        }
    }
}
