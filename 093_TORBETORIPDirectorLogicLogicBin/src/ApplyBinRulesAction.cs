/*
 * Applies a bin's rules to one element type. `CreateParams` stores a bin and an element type in a
 * params object from the base class. `Execute` then reads that bin back through the check object
 * and, if it is an `ILogicInternalBin`, hands its ID to the private bin manager as an
 * `ApplyBinRules` request. The alias makes the check type the generic check base with `IEmpty`
 * query parameters. No dedicated check class or confirmation query exists.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    using ILogicApplyBinRulesCheck = TORBETOR.IPDirector.Logic.LogicAction.ILogicActionCheckBase<ILogicApplyBinRulesParams, TORBETOR.IPDirector.Infrastructure.InfraLibrary.IEmpty>;

    #region Empty Class

    #region Params

    internal class ApplyBinRulesParams : TORBETOR.IPDirector.Logic.LogicAction.ActionParamsBase, ILogicApplyBinRulesParams
    {
        #region Properties

        public ILogicBin Bin { get; set; }
        public CIPRemoteConstants.BinElemType Type { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// An unfilled params object has no bin and targets clips; `Execute` does nothing for a
        /// null bin.
        /// </summary>
        public ApplyBinRulesParams() : base()
        {
            Bin = null;
            Type = CIPRemoteConstants.BinElemType.CLIP;
        }
        #endregion Constructors

    }

    #endregion Params

    #region Execute

    internal class ApplyBinRulesExecute : TORBETOR.IPDirector.Logic.LogicAction.ActionExecuteBase<ILogicApplyBinRulesParams, ILogicApplyBinRulesCheck, IEmpty>, ILogicApplyBinRulesExecute
    {

        #region Constructors

        public ApplyBinRulesExecute(ILogicApplyBinRulesCheck _checkParams)
            : base(_checkParams)
        {
        }

        #endregion Constructors

    }

    #endregion Execute

    #region Check

    #endregion Check

    internal class ApplyBinRulesAction : TORBETOR.IPDirector.Logic.LogicAction.ActionBase<ILogicApplyBinRulesParams,
        ILogicApplyBinRulesCheck, ILogicApplyBinRulesExecute, IEmpty, ILogicPrivateBinManager>, ILogicApplyBinRulesAction
    {
        #region Actions

        /// <summary>
        /// `ReturnCode` becomes OK only when the base produced a params object; otherwise `ret`
        /// comes back as the base built it. Exceptions are logged and not rethrown.
        /// </summary>
        public ReturnCodeGeneric<ILogicApplyBinRulesParams> CreateParams(ILogicBin _bin, CIPRemoteConstants.BinElemType _type)
        {
            ReturnCodeGeneric<ILogicApplyBinRulesParams> ret = CreateReturnParams("ApplyBinRulesAction");

            try
            {
                if (ret.ReturnValue != null)
                {
                    ret.ReturnValue.Bin = _bin;
                    ret.ReturnValue.Type = _type;
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }

            return ret;
        }
        public override ReturnCodeGeneric<ILogicApplyBinRulesExecute> Execute(ILogicPrivateBinManager _manager, ILogicApplyBinRulesCheck _checkParams)
        {
            ReturnCodeGeneric<ILogicApplyBinRulesExecute> ret = CreateReturnExecute("ApplyBinRulesAction", _checkParams);

            try
            {
                // A null bin, or one that is not an `ILogicInternalBin`, skips the request and
                // leaves the return code as `CreateReturnExecute` set it.
                ILogicInternalBin bin = _checkParams.Params.Bin as ILogicInternalBin;

                if (bin != null)
                {
                    List<int> list = new List<int>();
                    list.Add(bin.ID.Value);

                    // The manager API takes a list of bin IDs, so the single bin is wrapped in a
                    // one-element list.
                    _manager.AddApplyBinRules(LogicBinTreatmentRequestType.ApplyBinRules, list, _checkParams.Params.Type);
                    ret.ReturnValue = FactoryPrivate.Instance.CreateILogicApplyBinRulesExecute(_checkParams);
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }

            return ret;
        }
        #endregion Actions

        #region Protected Attributes

        /// <summary>
        /// Log category passed with every logged exception in this action.
        /// </summary>
        protected string m_LogType = "ApplyBinRulesAction";

        #endregion Protected Attributes
    }

    #endregion Empty Class
}
