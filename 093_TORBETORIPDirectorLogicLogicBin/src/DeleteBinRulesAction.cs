/*
 * Removes the rules attached to a single bin; DeleteBinAction runs it for each child bin it
 * deletes. CreateParams stores the bin in a DeleteBinRulesParams object. Execute acts only when
 * that bin is an internal bin of type Single and the user holds the DELETE right on its ID. It
 * then deletes the bin's rules through the manager, runs the post-process step and broadcasts the
 * change. In every other case the result keeps the code CreateReturnExecute gave it.
 */
#region using

using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


#endregion

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal class DeleteBinRulesAction : ActionBase<ILogicDeleteBinRulesParams, ILogicActionCheckBase<ILogicDeleteBinRulesParams, IEmpty>, ILogicDeleteBinRulesExecute, IEmpty, ILogicPrivateBinManager>, ILogicDeleteBinRulesAction
    {
        #region members
        protected string m_LogType = "DeleteBinRulesAction";
        #endregion
        #region public methods

        /// <summary>
        /// The code becomes OK only when the base class supplied a params object; an exception is
        /// logged and leaves the code as the base set it.
        /// </summary>
        public ReturnCodeGeneric<ILogicDeleteBinRulesParams> CreateParams(ILogicBin _bin)
        {
            ReturnCodeGeneric<ILogicDeleteBinRulesParams> result = CreateReturnParams("DeleteBinRulesAction");
            try
            {
                if (result.ReturnValue != null)
                {
                    result.ReturnValue.Bin = _bin;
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
        /// Rules are deleted before PrivateDeletePostProcess runs and before clients are told, so
        /// an exception in either manager call skips the broadcast and leaves the code unchanged.
        /// </summary>
        public override ReturnCodeGeneric<ILogicDeleteBinRulesExecute> Execute(ILogicPrivateBinManager _manager, ILogicActionCheckBase<ILogicDeleteBinRulesParams, IEmpty> _checkParams)
        {
            ILogicInternalBin internalBin = null;
            ReturnCodeGeneric<ILogicDeleteBinRulesExecute> result = CreateReturnExecute("DeleteBinRulesAction", _checkParams);
            try
            {
                if (_checkParams.Params.Bin != null)
                {
                    internalBin = _checkParams.Params.Bin as ILogicInternalBin;
                    if (internalBin != null)
                    {
                        if (internalBin.Type.Value == CIPRemoteConstants.BinType.Single)
                        {
                            if (_manager.UserManager.CanI(DataAccess.DAUserManager.DABIN.DELETE, new int[] { internalBin.ID }))
                            {
                                _manager.PrivateDeleteRules(internalBin.ID);
                                _manager.PrivateDeletePostProcess(internalBin.ID, true);
                                LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify.BroadCastBinRulesDeleted(internalBin.ID);
                                result.ReturnCode = ReturnCode.OK;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return result;
        }
        #endregion
        #region private methods
        #endregion
    }

    /// <summary>
    /// Result object for a rules deletion; it only passes the check object to the base class.
    /// </summary>
    internal class DeleteBinRulesExecute : ActionExecuteBase<ILogicDeleteBinRulesParams, ILogicActionCheckBase<ILogicDeleteBinRulesParams, IEmpty>, IEmpty>, ILogicDeleteBinRulesExecute
    {
        public DeleteBinRulesExecute(ILogicActionCheckBase<ILogicDeleteBinRulesParams, IEmpty> _checkParams) : base(_checkParams)
        {
        }
    }

    internal class DeleteBinRulesParams : ActionParamsBase, ILogicDeleteBinRulesParams
    {
        #region ILogicDeleteBinRulesParams Members

        public ILogicBin Bin
        {
            get;
            set;
        }
        #endregion
        /// <summary>
        /// Starts with no bin, and Execute does nothing for a null Bin, so CreateParams must set
        /// one.
        /// </summary>
        public DeleteBinRulesParams()
        {
            this.Bin = null;
        }
    }
}
