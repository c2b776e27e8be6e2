using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    /// <summary>
    /// 
    /// Représente la partie interne d'un LogicFilterManagerInternal.
    /// 
    /// </summary>
    internal interface ILogicFilterManagerInternal : ILogicFilterManager, ILogicMngtActionBase
    {
        /// <summary>
        /// 
        /// Execute ReturnCodeGeneric<ILogicSaveColumnOrganisationForIPBrowseExecute> ILogicSaveColumnOrganisationForIPBrowseCheck
        /// 
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicSaveColumnOrganisationForIPBrowseExecute> Execute(ILogicSaveColumnOrganisationForIPBrowseCheck _checkParams);
    }
}
