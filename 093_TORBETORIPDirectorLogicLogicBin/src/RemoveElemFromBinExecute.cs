/*
 * Result type of the remove-from-bin action, created by Execute after a confirmed and permitted
 * removal; its constructor only passes the checked parameters to ActionExecuteBase, and it keeps
 * no state of its own.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal class RemoveElemFromBinExecute : ActionExecuteBase<ILogicRemoveElemFromBinParams, ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>, IEmpty>, ILogicRemoveElemFromBinExecute
    {
        #region Constructeur
        public RemoveElemFromBinExecute(ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty> _checkParams)
            : base(_checkParams)
        {
        }
        #endregion
    }
}
