/*
 * Result type of the insert-into-bin action; its constructor passes the checked parameters to
 * ActionExecuteBase, and it adds no state or behaviour of its own.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal class InsertElemInBinExecute : ActionExecuteBase<ILogicInsertElemInBinParams, ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>, IEmpty>, ILogicInsertElemInBinExecute
    {
        #region Constructeur
        public InsertElemInBinExecute(ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty> _checkParams)
            : base(_checkParams)
        {
        }

        #endregion
    }
}
