using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicIngest
{
    /// <summary>
    /// 
    /// Représente la partie interne d'un LogicIngestManagerInternal.
    /// 
    /// </summary>
    internal interface ILogicIngestManagerInternal : ILogicIngestManager, ILogicMngtActionBase
    {
        /// <summary>
        /// 
        /// Execute ReturnCodeGeneric<ILogicCreateIngestGroupExecute> ILogicCreateIngestGroupCheck
        /// 
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicCreateIngestGroupExecute> Execute(ILogicCreateIngestGroupCheck _checkParams);
    }
}
